using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static JobTests;
using static StartTests;

// The main menu's own jobs and the way to the other screens, played against the stand-in server
// with a new role of the level the server is set to.
public class MainMenuTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }

	// Boots, registers a new account whose role starts at level, logs in and waits for the main
	// menu's own requests to be answered.
	internal static void Enter(int level)
	{
		GameServer.Server.StartLevel = level;
		try
		{
			Boot();
			Register(NewName("menu"), "pw1");
		}
		finally { GameServer.Server.StartLevel = null; }
		StartTests.Click("LoginPlane/startGame");
		Assert.True(Await(() => InMainMenu() && Player.m_unLevel == level));
		Settle();
	}

	// Frames with real time between them, for the server's answers to what they sent.
	internal static void Settle()
	{
		for (int i = 0; i < 100; i++) { Host.Frame(); System.Threading.Thread.Sleep(2); }
	}

	// The one active object whose path ends with path, as the player's click finds it.
	static GameObject Find(string path)
	{
		List<GameObject> found = Host.Objects().Where(o => o.activeInHierarchy
			&& (Host.PathOf(o) == path || Host.PathOf(o).EndsWith("/" + path))).ToList();
		Assert.True(found.Count == 1, path + ": " + found.Count);
		return found[0];
	}

	internal static bool Tap(string path)
	{
		bool done = Find(path).GetComponent<AutoSpriteControlBase>().SimulateClick();
		Run(0.3f);
		return done;
	}

	static string Shown() { return Text("GlobalTextMaster/textShower"); }

	static string Say(int id) { return TextManager.Instance.GetString(id); }

	[Fact]
	public void TheMainMenuShowsTheRolesDataAndUnlocksByLevel()
	{
		Enter(12);
		Assert.Equal("12", Text("Frame/level"));
		Assert.Equal(Player.m_unGold.ToString(), Text("Frame/gold"));
		Assert.Equal(Player.m_unAttack.ToString(), Text("BG2/MainMenu(Clone)/dps"));
		Assert.Equal(Player.m_unBlood.ToString(), Text("BG2/MainMenu(Clone)/hp"));
		Assert.NotEqual(0u, Player.curWeapon.m_uID);
		Assert.NotEqual("", Text("BG2/MainMenu(Clone)/paoPao/text/tm"));
		// Level 12 shows the buttons of levels 10 and 12; treasure hunt waits for 15.
		Assert.True(Host.Find("BG2/MainMenu(Clone)/btnMianzhan").activeSelf);
		Assert.True(Host.Find("BG2/MainMenu(Clone)/btnTips").activeSelf);
		Assert.False(Host.Find("BG2/MainMenu(Clone)/btnPleasureHunt").activeSelf);
	}

	[Fact]
	public void ButtonsBelowTheirLevelSayWhenTheyOpenAndTheBackKeyReturns()
	{
		Enter(10);
		Tap("btnSkill");
		Assert.Equal(Say(1923), Shown());
		Assert.True(InMainMenu());
		Tap("btnAdvance");
		Assert.Equal(GameMaster.CurState.Advance, GameMaster.Instance.currentState);
		Assert.Equal("Advance(Clone)", GameMaster.Instance.currentUIPrefab.name);

		Host.Press(KeyCode.Escape);
		Run(0.3f);
		Assert.True(InMainMenu());
		Tap("Frame/storeBtn");
		Assert.Equal(GameMaster.CurState.Store, GameMaster.Instance.currentState);
		Tap("Frame/mainMenuBtn");
		Assert.True(InMainMenu());
		// On the main menu the back key asks to quit.
		Host.Press(KeyCode.Escape);
		Run(0.3f);
		Assert.True(Host.Find("networkMsg(Clone)/quitGame").activeSelf);
	}

	[Fact]
	public void TimedGoldIsCollectedOnceAndThenWaitsForItsTime()
	{
		Enter(2);
		int gold = Player.m_unGold;
		Tap("btnLingqu");
		Tap("awardCtrl/getGoldBtn");
		// The reply (after the pushed gold) sends the coins flying.
		Assert.True(Await(() => Host.Objects().Any(o => o.name == "coinEffect(Clone)")));
		Assert.True(Player.m_unGold > gold);
		Run(0.1f);
		Assert.Equal(Player.m_unGold.ToString(), Text("Frame/gold"));
		Assert.True(Player.m_unGoldTime > 0);
		long next = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
		Assert.InRange(Player.m_unGoldTime, next - 5, next + 5);

		gold = Player.m_unGold;
		Tap("awardCtrl/getGoldBtn");
		Assert.True(Await(() => Shown() == Say(614)));
		Assert.Equal(gold, Player.m_unGold);
	}

	[Fact]
	public void ProtectionIsBoughtAndUsedAndCannotBeUsedWithoutTheItem()
	{
		Enter(12);
		Tap("btnMianzhan");
		Assert.False(Find("fastPay(Clone)/use").GetComponent<UIButton>().controlIsEnabled);
		int crystal = Player.m_unStone;
		Tap("fastPay(Clone)/buy");
		Tap("shopBuy(Clone)/m_btnBuy");
		Assert.True(Await(() => Player.GetItemCountByID(7001) == 1));
		Assert.Equal(crystal - 10, Player.m_unStone);
		Run(0.1f);
		Assert.True(Find("fastPay(Clone)/use").GetComponent<UIButton>().controlIsEnabled);   // the selected entry's use follows the count

		Tap("items/7001");
		Assert.True(Tap("fastPay(Clone)/use"));
		Assert.True(Await(() => Player.GetItemCountByID(7001) == 0 && Player.m_unNotBattleTime > 0));
		Assert.Contains("4", Shown());
		// The protection counts down from four hours, a second a second.
		Run(1.1f);
		TimeSpan left = TimeSpan.Parse(Text("BG2/MainMenu(Clone)/mianZhan"));
		Assert.InRange(left.TotalSeconds, 4 * 3600 - 5, 4 * 3600 + 5);
		Run(1f);
		Assert.Equal(left.TotalSeconds - 1, TimeSpan.Parse(Text("BG2/MainMenu(Clone)/mianZhan")).TotalSeconds);
	}

	[Fact]
	public void TheTipsListWhatToDoAndTheirLinksOpenTheScreens()
	{
		Enter(20);
		Tap("btnTips");
		Run(0.5f);
		var titles = Host.Objects().Where(o => o.activeInHierarchy && o.name == "title" && o.transform.parent.name == "tipsItem(Clone)")
			.Select(o => o.GetComponent<TextMesh>().text).ToList();
		Assert.Contains(Say(2147), titles);   // advance: level 20 and still stage 0
		Assert.Contains(Say(2149), titles);   // skills at level one below the level's tenth
		GameObject skills = Host.Objects().First(o => o.name == "title" && o.GetComponent<TextMesh>().text == Say(2149));
		Assert.True(skills.transform.parent.Find("BtnGo").GetComponent<UIButton>().SimulateClick());
		Run(0.5f);
		Assert.Equal(GameMaster.CurState.Skill, GameMaster.Instance.currentState);
	}

	[Fact]
	public void SettingsSwitchTheSoundAndOpenAboutTermsAndNotice()
	{
		Enter(2);
		Tap("btnSettings");
		Tap("container/sound");
		Assert.Equal(0f, AudioListener.volume);
		Tap("container/sound");
		Assert.Equal(1f, AudioListener.volume);
		Tap("btnAbout");
		Tap("AboutWin(Clone)/btnClose");
		Assert.Null(Host.Find("BG2/MainMenu(Clone)/AboutWin(Clone)"));
		Tap("btnClause");
		Tap("ClauseWin(Clone)/btnAgree");
		Assert.False(Host.Find("BG2/MainMenu(Clone)/ClauseWin(Clone)").activeSelf);
		Tap("btnNotice");
		Assert.Contains("Welcome", Text("BG2/MainMenu(Clone)/NoticeWin(Clone)/noticeContaier/tmContent"));
	}

	[Fact]
	public void RatingTheGameOpensItsLinkAndGivesItsAwardOnce()
	{
		Logging(log =>
		{
			Enter(5);
			Assert.True(Await(() => Host.Find("networkMsg(Clone)/urlPlane").activeSelf));
			Tap("urlPlane/btn_Ensure");
			Assert.Contains("OpenURL: http://127.0.0.1/", log);
			Assert.True(Await(() => Host.Find("networkMsg(Clone)/urlPlane/btn_GetAward").activeSelf));
			int crystal = Player.m_unStone;
			Tap("urlPlane/btn_GetAward");
			Assert.True(Await(() => Player.m_unStone == crystal + 20 && Shown() == Say(578)));
			Assert.Equal(1, Player.GetItemCountByID(7001));

			NetworkMaster.Instance.SendMsg(new CMsg_CTG_PingZanAwardReq { m_uType = 1 });
			Assert.True(Await(() => Shown() == Say(579)));
			Assert.Equal(crystal + 20, Player.m_unStone);
		});
	}

	// Runs body with the lines the program logs also kept in the list it is handed.
	public static void Logging(Action<List<string>> body)
	{
		var log = new List<string>();
		Action<string> print = Host.Log;
		Host.Log = line => { log.Add(line); print(line); };
		try { body(log); }
		finally { Host.Log = print; }
	}

	[Fact]
	public void AServerBroadcastScrollsAcrossTheTopBar()
	{
		Enter(2);
		GameServer.Server.Broadcast("Maintenance at noon");
		Assert.True(Await(() => Text("Frame/systemMsg/text") == "Maintenance at noon"));
		Assert.True(Host.Find("Frame/systemMsg/bg").activeSelf);
	}

	[Fact]
	public void QuickLoginTakesTheDevicesAccountIntoTheGame()
	{
		Boot();
		StartTests.Click("LoginPlane/startGame");
		string device = NewName("device");
		Host.Send(Host.Find("login_Platform(Clone)/FastLoginPlane"), "OnGetAccountID", device);
		Assert.True(Await(() => InMainMenu() && Player.m_strName == device));
		Assert.True(GameServer.Server.HasAccount(device));
		Assert.Equal(device, PlayerPrefs.GetString("FastAccount"));
	}
}
