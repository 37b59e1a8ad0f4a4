using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;
using static JobTests;
using static StartTests;

// The trial tower, from the levels screen, played against the stand-in server.
public class RefineTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }

	// The tower's panel from the levels screen, its first bonus, and the first floor's fight.
	static void EnterTower()
	{
		MainMenuTests.Enter(20);
		OpenLevels();
		TapUntil("BG2/Levels(Clone)/btnRefine", "BG2/Levels(Clone)/refinePlane");
		Assert.True(Await(() => Text("BG2/Levels(Clone)/refinePlane/usedNum") == "5"));
		TapUntil("refinePlane/startRefine", "BG2/Levels(Clone)/refineTwo");
		MainMenuTests.Tap("refineTwo/getAword");
		Assert.True(Await(() => Text("BG2/Levels(Clone)/refineTwo/addDPS") == "5%"));
		MainMenuTests.Tap("refineTwo/startRefine");
		FightScene();
		Assert.True(Await(FightReady));
		Assert.Equal(BoxingDataSeting.BoxingType.Refine, BoxingDataSeting.Instance.currentType);
	}

	[Fact]
	public void TheTowersFloorsBringTheirBonusDropsAndExperienceAndTheEndSumsTheRun()
	{
		EnterTower();
		Assert.EndsWith("/4800", One<HPCtrl>().enemy1HPText.text);
		int[] cards = BoxingDataSeting.Instance.cardsType.ToArray();
		PlayToTheEnd("RefineCurrent(Clone)");
		// Floor 1 won: its experience (TryExpTemplate, level 20) and the next guardian; the bonus is claimed once a floor.
		Assert.True(Await(() => Text("RefineCurrent(Clone)/levelNum") == "1"));
		uint exp = (uint)DataManager.GetTryExp(20).exp;
		Assert.Equal(exp.ToString(), Text("RefineCurrent(Clone)/tmResultText"));
		Assert.True(Await(() => Player.m_unExp >= exp));
		MainMenuTests.Tap("RefineCurrent(Clone)/getAword");
		Assert.True(Await(() => Text("RefineCurrent(Clone)/addHP") == "6%"));
		Assert.Equal("5%", Text("RefineCurrent(Clone)/addDPS"));
		// The next floor: its guardian, the player with both bonuses, the first floor's cards for its hits.
		MainMenuTests.Tap("RefineCurrent(Clone)/startRefine");
		Assert.True(Await(() => Shown("RefineCurrent(Clone)") == null && One<CombatDataManager>().enemy1 != null && One<CombatDataManager>().enemy1.isCome));
		Assert.Equal(cards, BoxingDataSeting.Instance.cardsType);
		Assert.Equal(6, BoxingDataSeting.Instance.addHPRefine);
		Assert.Equal(5, BoxingDataSeting.Instance.addDPSRefine);
		Assert.Equal((Player.m_unBlood * 106 / 100) + "/" + (Player.m_unBlood * 106 / 100), One<HPCtrl>().player1HPText.text);
		// Floors 2 and 3, each next floor beginning with the gold the last one ended with; the third guardian drops its
		// equipment (3193), kept for the fight's result and put in the bag.
		for (int floor = 2; floor <= 3; floor++)
		{
			PlayToTheEnd("RefineCurrent(Clone)");
			Assert.True(Await(() => Text("RefineCurrent(Clone)/levelNum") == floor.ToString()));
			string gold = One<GoldCtrl>().goldNum.text;
			MainMenuTests.Tap("RefineCurrent(Clone)/startRefine");
			Assert.True(Await(() => Shown("RefineCurrent(Clone)") == null && One<CombatDataManager>().enemy1 != null && One<CombatDataManager>().enemy1.isCome));
			Assert.Equal(gold, One<GoldCtrl>().goldNum.text);
		}
		Assert.Equal(14020u, BoxingDataSeting.Instance.m_sEquipDropLists[0].m_unItemID);
		// Quitting the fourth floor ends the run: today's best, this run's, the best ever, the experience it brought.
		MainMenuTests.Tap("btnQuit");
		TapUntil("QuitPlane(Clone)/trueButton", "RefineEnd(Clone)");
		Assert.True(Await(() => Text("RefineEnd(Clone)/overBest") == "3"));
		Assert.Equal("3", Text("RefineEnd(Clone)/todayBest"));
		Assert.Equal("3", Text("RefineEnd(Clone)/currentBest"));
		Assert.Equal((3 * exp).ToString(), Text("RefineEnd(Clone)/gold"));
		// Back on the levels screen the tower shows one try fewer and the role on its ranking.
		MainMenuTests.Tap("RefineEnd(Clone)/quit");
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Levels && Host.Find("BG2/Levels(Clone)/btnRefine") != null));
		MainMenuTests.Settle();
		TapUntil("BG2/Levels(Clone)/btnRefine", "BG2/Levels(Clone)/refinePlane");
		Assert.True(Await(() => Text("BG2/Levels(Clone)/refinePlane/usedNum") == "4"));
		Assert.Contains(Host.Objects(), o => o.name == "name" && o.GetComponent<TextMesh>() != null && o.GetComponent<TextMesh>().text == Player.m_strName);
		Assert.Equal("3", Text("BG2/Levels(Clone)/refinePlane/challengeNum"));
	}

	[Fact]
	public void AFloorsBonusAlternatesAttackAndHealthAndGrowsWithTheFloor()
	{
		Assert.Equal(((byte)1, 5u), GameServer.Server.TowerBonus(0));
		Assert.Equal(((byte)2, 6u), GameServer.Server.TowerBonus(1));
		Assert.Equal(((byte)1, 7u), GameServer.Server.TowerBonus(2));
	}
}
