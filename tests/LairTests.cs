using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;
using static JobTests;
using static StartTests;

// The dragon lairs, from the main menu at level 25, played against the stand-in server.
public class LairTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }
	const string Screen = "BG2/DragonLair(Clone)";

	static void Click(GameObject o) { o.GetComponent<UIButton>().SimulateClick(); Run(0.3f); }

	// The lair screen from the main menu, once its list (2250) and the server's time have come.
	static DragonLairManager OpenLairs()
	{
		Assert.True(MainMenuTests.Tap("btnDragonLair"));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.DragonLair && One<DragonLairManager>() != null
			&& One<DragonLairManager>().serverTime != 0 && Text(Screen + "/NumLeave/NumLeaveTxt") != ""));
		MainMenuTests.Settle();
		return One<DragonLairManager>();
	}

	// A copy won at the lairs' level finds a lair: the win panel's box (NoticeLairRelt 3256).
	static GameObject WinACopy()
	{
		MainMenuTests.Enter(25);
		OpenLevels();
		TapUntil("Maps/677/100", "BG2/Levels(Clone)/copyPlane");
		GoAlone();
		Assert.Equal("PlaneWin(Clone)", PlayToTheEnd().name);
		Assert.True(Await(() => Shown("titleBox_DragonLair(Clone)") != null));
		Run(0.5f);
		return Shown("titleBox_DragonLair(Clone)");
	}

	// The lair's fight scene has come (straight, or through the fighters' places with a pet).
	static void AwaitLairFight()
	{
		FightScene();
		Assert.True(Await(FightReady));
		Assert.Equal(BoxingDataSeting.BoxingType.DragonLair, BoxingDataSeting.Instance.currentType);
	}

	[Fact]
	public void TheLairScreenShowsItsTriesListsAndTabsAndLeadsToTheTalentsAndBack()
	{
		MainMenuTests.Enter(25);
		OpenLairs();
		// A new role has all its tries (Parameter49).
		Assert.Equal("5", Text(Screen + "/NumLeave/NumLeaveTxt"));
		Assert.Equal("/5", Text(Screen + "/NumLeave/MaxNumLeaveTxt"));
		// The rewards' tab (2253): none yet, and the way to the talents shows.
		Assert.True(MainMenuTests.Tap("BtnReward"));
		Assert.True(Await(() => Text(Screen + "/tips/tm") == TextManager.Instance.GetString(1266)));
		Assert.True(Host.Find(Screen + "/BtnTalentDevelop").activeSelf);
		Assert.True(MainMenuTests.Tap("BtnDragonLair"));
		Assert.True(MainMenuTests.Tap("BtnReflush"));
		MainMenuTests.Settle();
		Assert.Equal(UIButton.CONTROL_STATE.NORMAL, Host.Find(Screen + "/BtnReflush").GetComponent<UIButton>().controlState);
		Assert.True(MainMenuTests.Tap("BtnReward"));
		Assert.True(MainMenuTests.Tap("BtnTalentDevelop"));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Talent));
		Host.Press(KeyCode.Escape);
		Assert.True(Await(() => InMainMenu()));
		MainMenuTests.Settle();
		OpenLairs();
		Assert.True(MainMenuTests.Tap("BtnReturnIndex"));
		Assert.True(Await(() => InMainMenu()));
	}

	[Fact]
	public void ATryIsBoughtForCrystalsAndWithoutThemTheRechargePanelOpens()
	{
		MainMenuTests.Enter(25);
		OpenLairs();
		for (int tries = 6; Player.m_unStone >= 10; tries++)
		{
			int crystals = Player.m_unStone;
			Assert.True(MainMenuTests.Tap("BtnAddNumLeave"));
			Assert.True(Host.Find(Screen + "/addNumLeaveBox").activeSelf);
			Assert.True(MainMenuTests.Tap("addNumLeaveBox/Ensure"));
			Assert.True(Await(() => Player.m_unStone == crystals - 10 && Text(Screen + "/NumLeave/NumLeaveTxt") == tries.ToString()));
		}
		Assert.True(MainMenuTests.Tap("BtnAddNumLeave"));
		Assert.True(MainMenuTests.Tap("addNumLeaveBox/Ensure"));
		Assert.True(Host.Find("networkMsg(Clone)/buyStonePlane").activeSelf);
		// The next list from the server counts the bought tries.
		Assert.True(MainMenuTests.Tap("BtnReflush"));
		MainMenuTests.Settle();
		Assert.Equal("15", Text(Screen + "/NumLeave/NumLeaveTxt"));
	}

	[Fact]
	public void AWonCopyFindsALairEnteredFromItsBoxAndItsWinFindsTheNext()
	{
		GameObject box = WinACopy();
		int gold = Player.m_unGold;
		Click(box.transform.Find("Ensure").gameObject);   // EnterReq 2255 → 3255
		AwaitLairFight();
		// The dragon of the found lair's quality (DragonLairTemplate BossName).
		Assert.Contains(One<CombatDataManager>().enemy1NameMesh.text, new[] { 2199, 2200, 2201 }.Select(i => TextManager.Instance.GetString(i)));
		Assert.Equal("PlaneWin(Clone)", PlayToTheEnd().name);
		// The win panel's gold won and spent are the fight's gold as the server settled it.
		Assert.True(Await(() => Text("PlaneWin(Clone)/getGoldNum") != ""));
		Assert.Equal(gold + int.Parse(Text("PlaneWin(Clone)/getGoldNum")) - int.Parse(Text("PlaneWin(Clone)/loseGoldNum")), Player.m_unGold);
		// The dragon killed, its finder finds the next lair.
		Assert.True(Await(() => Shown("titleBox_DragonLair(Clone)") != null));
	}

	[Fact]
	public void ALairInTheListIsFoughtAndItsRewardClaimedOnce()
	{
		GameObject box = WinACopy();
		Click(box.transform.Find("Cancel").gameObject);   // EnterReq type 2: the lair stays in the list
		Click(Host.Find("PlaneWin(Clone)/quitButton"));
		Assert.True(Await(() => Application.loadedLevelName == "level1" && GameMaster.Instance.currentState == GameMaster.CurState.Levels));
		MainMenuTests.Settle();
		Host.Press(KeyCode.Escape);
		Assert.True(Await(() => InMainMenu()));
		MainMenuTests.Settle();
		OpenLairs();
		// This role's lair is among the open ones (the rows: who found it, its blood).
		Assert.True(Await(() => Host.Objects().Any(o => o.name == "DragonLairItem(Clone)" && o.GetComponent<DragonLairItem>().playerName.text == Player.m_strName)));
		GameObject row = Host.Objects().Last(o => o.name == "DragonLairItem(Clone)" && o.GetComponent<DragonLairItem>().playerName.text == Player.m_strName);
		Assert.Contains("/", row.GetComponent<DragonLairItem>().bloodNum.text);
		Click(row.transform.Find("enterDragonLair").gameObject);   // 2251 → 3251
		AwaitLairFight();
		Assert.Equal("PlaneWin(Clone)", PlayToTheEnd().name);
		Assert.True(Await(() => Shown("titleBox_DragonLair(Clone)") != null));
		Click(Host.Find("PlaneWin(Clone)/quitButton"));
		// Back to the lairs, whose tries show the one spent; the killed lair's reward waits.
		Assert.True(Await(() => Application.loadedLevelName == "level1" && GameMaster.Instance.currentState == GameMaster.CurState.DragonLair
			&& One<DragonLairManager>() != null && Text(Screen + "/NumLeave/NumLeaveTxt") != ""));
		MainMenuTests.Settle();
		Assert.Equal("4", Text(Screen + "/NumLeave/NumLeaveTxt"));
		Assert.True(MainMenuTests.Tap("BtnReward"));
		Assert.True(Await(() => Host.Objects().Any(o => o.name == "DragonLairRewardItem(Clone)" && o.activeInHierarchy)));
		Run(0.2f);
		GameObject reward = Host.Objects().First(o => o.name == "DragonLairRewardItem(Clone)" && o.activeInHierarchy);
		// Its dragon souls (DragonLairTemplate DragonSoulCount).
		Assert.Contains(reward.GetComponent<DragonLairRewardItem>().rewardNum.text, new[] { "5", "10", "15" });
		int gold = Player.m_unGold;
		Click(reward.transform.Find("BtnGetReward").gameObject);   // 2254
		Assert.True(Await(() => reward.transform.Find("gettedReward").gameObject.activeSelf && Player.m_unGold > gold));
		Assert.False(reward.transform.Find("BtnGetReward").gameObject.activeSelf);
		Assert.StartsWith("X", Text(Screen + "/NumDragonSoul"));
	}
}
