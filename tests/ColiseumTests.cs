using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;
using static JobTests;
using static StartTests;

// The coliseum, its points shop and the ranking panel, from the main menu, played against the stand-in server; the opponents are the other accounts on it.
public class ColiseumTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }
	const string Screen = "BG2/Challenge(Clone)";

	static listItem_Challenge[] Rows() { return Host.Objects().Where(o => o.activeInHierarchy).Select(o => o.GetComponent<listItem_Challenge>()).Where(r => r != null).ToArray(); }

	static listItem_Challenge Row(string name)
	{
		return Rows().FirstOrDefault(r => r.m_name.text == name && r.m_normal.activeSelf || r.m_Myname.text == name && r.m_special.activeSelf);
	}

	// A new role's coliseum: the challenge tab's list (2140) with its own row.
	static void EnterColiseum(int level = 20)
	{
		MainMenuTests.Enter(level);
		Assert.True(MainMenuTests.Tap("challengeBtn"));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Challenge && Row(Player.m_strName) != null));
		Run(0.1f);
	}

	// Challenges the role ranked ahead of this one and plays the fight to its end panel.
	static GameObject Challenge(string name, params string[] panels)
	{
		Assert.True(Row(name).m_stateChallenge.activeInHierarchy);
		Assert.True(Row(name).m_btnChallenge.SimulateClick());   // 2142 → 3142
		FightScene();
		Assert.True(Await(FightReady));
		Assert.Equal(BoxingDataSeting.BoxingType.Challenge, BoxingDataSeting.Instance.currentType);
		Assert.Equal(name, One<CombatDataManager>().enemy1NameMesh.text);
		return PlayToTheEnd(panels);
	}

	static void BackToColiseum(string quit)
	{
		MainMenuTests.Tap(quit);
		Assert.True(Await(() => Application.loadedLevelName == "level1" && GameMaster.Instance.currentState == GameMaster.CurState.Challenge
			&& Row(Player.m_strName) != null));
		Run(0.1f);
	}

	[Fact]
	public void ASecondPlayerBeatsTheFirstRankedAheadAndTheirRanksSwap()
	{
		EnterColiseum(10);
		string first = Player.m_strName;
		int rank = GameServer.Server.ColiseumRank(first);
		// The role's own row: its rank's points, the award's countdown; the ranking panel opens.
		Assert.Equal(GameServer.Server.RankPoints(rank).ToString(), Row(first).m_JiFen.text);
		Assert.Equal(rank.ToString(), Text(Screen + "/challengeTitle/rank"));
		Assert.Equal("5", Text(Screen + "/challengeTitle/count"));
		Assert.True(MainMenuTests.Tap("btnRanking"));
		Assert.NotNull(Shown("RankingPlane(Clone)"));

		EnterColiseum(30);   // stronger than the first, to win
		Assert.Equal(rank + 1, GameServer.Server.ColiseumRank(Player.m_strName));
		Assert.Equal(first, Row(first).m_name.text);
		GameObject end = Challenge(first);
		Assert.Equal("PlaneWin(Clone)", end.name);
		BackToColiseum("PlaneWin(Clone)/quitButton");
		// The winner took the first one's rank, which now stands behind it and can't be challenged.
		Assert.Equal(rank, GameServer.Server.ColiseumRank(Player.m_strName));
		Assert.Equal(rank + 1, GameServer.Server.ColiseumRank(first));
		Assert.True(Await(() => Row(first) != null && !Row(first).m_stateChallenge.activeInHierarchy));
		Assert.Equal("4", Text(Screen + "/challengeTitle/count"));
	}

	[Fact]
	public void WithNoChallengesLeftATokenBoughtForCrystalsGivesOneMore()
	{
		EnterColiseum();
		string ahead = Rows().First(r => r.m_normal.activeSelf && r.m_stateChallenge.activeSelf).m_name.text;
		// A lost challenge is spent and leaves the ranks as they were.
		int rank = GameServer.Server.ColiseumRank(Player.m_strName);
		for (int left = 4; left >= 0; left--)
		{
			Row(ahead).m_btnChallenge.SimulateClick();
			FightScene();
			Assert.True(Await(FightReady));
			MainMenuTests.Tap("btnQuit");
			TapUntil("QuitPlane(Clone)/trueButton", "PlaneLose(Clone)");
			Assert.True(Await(() => Text("PlaneLose(Clone)/getGoldNum") != ""));   // its report (2138) answered
			BackToColiseum("PlaneLose(Clone)/quitButton");
			Assert.Equal(left, Player.m_unChallengeNum);
		}
		Assert.Equal(rank, GameServer.Server.ColiseumRank(Player.m_strName));
		// None left: the token box, no token to use.
		Assert.True(Row(ahead).m_btnChallenge.SimulateClick());
		Run(0.1f);
		Assert.NotNull(Shown("countAdd(Clone)"));
		Assert.Equal("0", Text("BG2/countAdd(Clone)/m_count"));
		Assert.False(MainMenuTests.Tap("countAdd(Clone)/m_btnUse"));
		// A token bought for its crystals (2150), then used (2145): one more challenge.
		int crystals = Player.m_unStone;
		Assert.True(MainMenuTests.Tap("countAdd(Clone)/m_btnBuy"));
		Run(0.1f);
		Assert.True(MainMenuTests.Tap("shopBuy(Clone)/m_btnBuy"));
		Assert.True(Await(() => Player.m_unChallengeTokenCount == 1 && Player.m_unStone == crystals - (int)DataManager.GetItemTplt(GameServer.Server.ChallengeToken).Price));
		Assert.True(MainMenuTests.Tap("countAdd(Clone)/m_btnUse"));
		Assert.True(Await(() => Player.m_unChallengeNum == 1 && Player.m_unChallengeTokenCount == 0 && Shown("countAdd(Clone)") == null));
		Assert.Equal(TextManager.Instance.GetString(534), Text("GlobalTextMaster/textShower"));
		Assert.Equal("1", Text(Screen + "/challengeTitle/count"));
	}

	[Fact]
	public void PointsBuyEachPrizeOnceAndTooFewPointsBuyNothing()
	{
		EnterColiseum();
		uint points = GameServer.Server.RankPoints(GameServer.Server.ColiseumRank(Player.m_strName));
		Assert.True(MainMenuTests.Tap("tabs/exchange"));   // 2144, 2141
		Assert.True(Await(() => Text(Screen + "/exchangeTitle/points") == points.ToString()
			&& Host.Objects().Count(o => o.name == "listItem_Exchange(Clone)" && o.activeInHierarchy) == 4));
		Run(0.1f);
		listItem_Exchange[] prizes = Host.Objects().Where(o => o.activeInHierarchy).Select(o => o.GetComponent<listItem_Exchange>()).Where(x => x != null).ToArray();
		Assert.Equal("Enhance Stone", prizes[1].m_name.text);
		// Bought: its points taken, its items given, its button off; kept on the next visit.
		int stones = Player.GetItemCountByID(10002);
		Assert.True(prizes[1].m_btnExchange.SimulateClick());   // 2143
		Assert.True(Await(() => Text(Screen + "/exchangeTitle/points") == (points - 100).ToString() && Player.GetItemCountByID(10002) == stones + 5));
		Assert.Equal(TextManager.Instance.GetString(595), Text("GlobalTextMaster/textShower"));
		Assert.False(prizes[1].m_btnExchange.controlIsEnabled);
		// The Raid Token is the plunder's war token: counted where CountAdd reads it, and in the bag the store reads.
		Assert.True(prizes[0].m_btnExchange.SimulateClick());
		Assert.True(Await(() => Player.m_unWarTokenCount == 1 && Player.GetItemCountByID(5001) == 1));
		// The protection item costs more points than the role has: nothing bought.
		Assert.True(prizes[3].m_btnExchange.SimulateClick());
		Assert.True(Await(() => Text("GlobalTextMaster/textShower") == TextManager.Instance.GetString(599)));
		Assert.Equal(0, Player.GetItemCountByID(7001));
		Assert.True(MainMenuTests.Tap("tabs/challenge"));
		Assert.True(MainMenuTests.Tap("tabs/exchange"));
		Assert.True(Await(() => Text(Screen + "/exchangeTitle/points") == (points - 150).ToString()
			&& Host.Objects().Count(o => o.name == "listItem_Exchange(Clone)" && o.activeInHierarchy) == 4));
		Run(0.1f);
		Assert.False(Host.Objects().Where(o => o.activeInHierarchy).Select(o => o.GetComponent<listItem_Exchange>()).Where(x => x != null).ToArray()[1].m_btnExchange.controlIsEnabled);
	}
}
