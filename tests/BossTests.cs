using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;
using static JobTests;
using static StartTests;

// The world boss, from the levels screen's boss button, played against the stand-in server.
public class BossTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }

	[Fact]
	public void TheBossPanelShowsItsBloodAndRankingAndAHitLowersTheServersBloodAndLeavingBringsTheGold()
	{
		MainMenuTests.Enter(20);
		OpenLevels();
		long gold = Player.m_unGold;
		// The boss button: the fight as a boss fight, its panel built, the server's blood shown, start offered.
		MainMenuTests.Tap("BG2/Levels(Clone)/btnBoss");
		FightScene();
		Assert.True(Await(() => Application.loadedLevelName == "level2" && Shown("Boss(Clone)") != null && Shown("startGame") != null
			&& One<CombatDataManager>() != null && One<CombatDataManager>().enemy1 != null),
			Application.loadedLevelName + " " + (Shown("Boss(Clone)") != null) + " " + (Shown("startGame") != null) + " " + (One<NewGameRunTimeCtrl>() == null ? "" : One<NewGameRunTimeCtrl>().curPart.ToString()));
		Assert.Equal(BoxingDataSeting.BoxingType.Boss, BoxingDataSeting.Instance.currentType);
		uint full = GameServer.Server.BossBlood();
		Assert.True(Await(() => One<HPCtrl>().enemy1HPText.text == full + "/" + DataManager.GetEnemyData(20000).HP), One<HPCtrl>().enemy1HPText.text);
		Assert.True(Await(() => Text("Boss(Clone)/myRanking") == "0"), "rank " + Text("Boss(Clone)/myRanking"));
		// Start: the balls fall until a hit of the player lowers the boss's blood kept by the server.
		Assert.True(Await(() => Shown("startGame") != null), "no start: " + BoxingDataSeting.Instance.time + " " + One<NewGameRunTimeCtrl>().serTime);
		GameObject start = Shown("startGame");
		Assert.True(start != null, string.Join(",", Host.Objects().Where(o => o.name == "startGame" || o.name == "Boss(Clone)").Select(o => Host.PathOf(o) + ":" + o.activeInHierarchy)));
		start.GetComponent<UIButton>().SimulateClick();
		for (int i = 0; i < 120 && GameServer.Server.BossBlood() == full; i++)
		{
			GameObject big = Shown("bigButton");
			if (big != null) big.GetComponent<UIButton>().SimulateClick();
			Run(0.5f);
		}
		uint left = GameServer.Server.BossBlood();
		Assert.True(left < full, "no hit reached the server");
		Assert.True(Await(() => One<HPCtrl>().enemy1HPText.text.StartsWith(GameServer.Server.BossBlood() + "/")));
		// A rage attack (key B fills the first gauge, a tap fires it): the rage medicine, hidden in a
		// boss fight, stays hidden after it.
		AngerCtrl anger = One<AngerCtrl>();
		Host.Press(KeyCode.B);
		Assert.True(Host.RunUntil(() => Host.Objects().Any(o => o.name == "cannonLeft(Clone)") && Shown("bigButton") != null, 5f));
		Assert.True(Host.RunUntil(() => (Shown("bigButton") == null || Shown("bigButton").GetComponent<UIButton>().SimulateClick()) && anger.isAnger, 5f));
		Assert.True(Host.RunUntil(() => !anger.isAnger, 5f));
		Assert.False(anger.angerMedicine.gameObject.activeInHierarchy);
		// Quitting shows the panel again with the ranking: the player first, with the damage done.
		MainMenuTests.Tap("btnQuit");
		TapUntil("QuitPlane(Clone)/trueButton", "Boss(Clone)");
		Assert.True(Await(() => Text("Boss(Clone)/myRanking") == "1"));
		Assert.True(Await(() => Text("Boss(Clone)/rows/row0/name") == Player.m_strName));
		uint damage = uint.Parse(Text("Boss(Clone)/myAttackNum"));
		Assert.True(damage >= full - left);
		Assert.Equal(GameServer.Server.BossGoldFor(damage).ToString(), Text("Boss(Clone)/myGold"));
		// A blessing while waiting to come back: paid in crystals, the attack raised by a tenth.
		int crystal = Player.m_unStone;
		MainMenuTests.Tap("Boss(Clone)/blessing");
		Assert.True(Await(() => Player.m_unStone == crystal - GameServer.Server.BlessingPrice && Shown("startGame") != null));
		Assert.EndsWith("10%", Text("Boss(Clone)/addedAttackNum"));
		// Leaving again: the gold (the fight's, and the boss's share) and the levels screen.
		GoldCtrl golds = One<GoldCtrl>();
		long expected = gold + golds.totalPlayerHitEnemyGold - golds.totalUseGold + GameServer.Server.BossGoldFor(GameServer.Server.BossDamage(Player.m_strName));
		MainMenuTests.Tap("btnQuit");
		MainMenuTests.Tap("QuitPlane(Clone)/trueButton");
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Levels && Host.Find("BG2/Levels(Clone)/btnBoss") != null));
		Assert.True(Await(() => Player.m_unGold == expected), Player.m_unGold + " != " + expected);

		// A second player on the same server finds the blood the first left and the first in the ranking, and lowers the same blood.
		string first = Player.m_strName;
		uint before = GameServer.Server.BossBlood();
		MainMenuTests.Enter(20);
		OpenLevels();
		MainMenuTests.Tap("BG2/Levels(Clone)/btnBoss");
		FightScene();
		Assert.True(Await(() => Shown("startGame") != null && One<HPCtrl>() != null && One<HPCtrl>().enemy1HPText.text.StartsWith(before + "/")));
		Assert.True(Await(() => Text("Boss(Clone)/rows/row0/name") == first && Text("Boss(Clone)/myRanking") == "0"));
		Shown("startGame").GetComponent<UIButton>().SimulateClick();
		for (int i = 0; i < 120 && GameServer.Server.BossBlood() == before; i++)
		{
			GameObject big = Shown("bigButton");
			if (big != null) big.GetComponent<UIButton>().SimulateClick();
			Run(0.5f);
		}
		Assert.Equal(before - GameServer.Server.BossDamage(Player.m_strName), GameServer.Server.BossBlood());
		Assert.True(Await(() => One<HPCtrl>().enemy1HPText.text.StartsWith(GameServer.Server.BossBlood() + "/")));
		MainMenuTests.Tap("btnQuit");
		TapUntil("QuitPlane(Clone)/trueButton", "Boss(Clone)");
		Assert.True(Await(() => Text("Boss(Clone)/myRanking") != "0" && Host.Find("Boss(Clone)/rows/row1/rank").activeInHierarchy));
	}
}
