using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static FightTests;
using static JobTests;
using static StartTests;

// The fight's own panels, in the first copies against the stand-in server: the revive, the quit
// question and the lose panel, buying gold for the next ball, the rage medicine and its quick buy.
public class FightPanelTests : IDisposable
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }

	// The quick buy keeps its reply handlers for good, as the game makes it once a run; a boot
	// stands for a new run but the handler registry outlives it, so the box of this test's game
	// drops them here, as the end of its run would, before the next game buys.
	public void Dispose()
	{
		foreach (FastBuyCommon box in Host.Objects().Select(o => o.GetComponent<FastBuyCommon>()).Where(c => c != null))
		{
			NetworkHandlerRegistry.Instance.UnregistHandler(Handler<CMsg_GTC_QuickBuyRelt>(box, "CMsg_CTG_QuickBuyReqCallBack"));
			NetworkHandlerRegistry.Instance.UnregistHandler(Handler<CMsg_GTC_BuyItemRelt>(box, "CMsg_CTG_BuyItemReqCallBack"));
		}
	}

	static NetworkHandlerRegistry.Handler<T> Handler<T>(object target, string method)
	{
		MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
		return (NetworkHandlerRegistry.Handler<T>)Delegate.CreateDelegate(typeof(NetworkHandlerRegistry.Handler<T>), target, m);
	}

	static string Say(int id) { return TextManager.Instance.GetString(id); }

	static bool Drop() { return Host.Objects().First(o => o.name == "bigButton" && o.activeInHierarchy).GetComponent<UIButton>().SimulateClick(); }

	static uint Price(uint item) { return DataManager.GetItemTplt(item).Price; }

	[Fact]
	public void AFallenSideIsRevivedForCrystalsAndTheFightGoesOn()
	{
		// Copy 102, after 100 and 101, at level 2: its Goblin Warlord out-hits the role and its pet.
		MainMenuTests.Enter(2);
		OpenLevels();
		for (int copy = 100; copy < 102; copy++)
		{
			TapUntil("Maps/677/" + copy, "BG2/Levels(Clone)/copyPlane");
			GoAlone();
			Assert.Equal("PlaneWin(Clone)", PlayToTheEnd().name);
			MainMenuTests.Tap("PlaneWin(Clone)/quitButton");
			Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Levels && Player.OpenCopyNum > copy));
			MainMenuTests.Settle();
		}
		TapUntil("Maps/677/102", "BG2/Levels(Clone)/copyPlane");
		GoAlone();
		CombatDataManager fighters = One<CombatDataManager>();
		// The first revive takes the revive item (9001) copy 101's Goblin Warrior dropped, the second
		// its price in crystals (2181 -> 3181); the third fall is refused and loses the fight.
		for (int fall = 0; fall < 3; fall++)
		{
			PlayToTheEnd("ResurgencePlane(Clone)");
			Assert.True(One<BallManager>().IsStopBall());
			Assert.Equal(Say(563), Text("ResurgencePlane(Clone)/texts"));
			Assert.Equal(fall == 0 ? "1" : "0", Text("ResurgencePlane(Clone)/num"));
			if (fall == 2) break;
			int crystals = Player.m_unStone;
			MainMenuTests.Tap("ResurgencePlane(Clone)/use");
			Assert.True(Await(() => fighters.player1.isCome && !fighters.player1.isDeath));
			Assert.Equal(0, Player.GetItemCountByID(9001));
			Assert.Equal(crystals - fall * (int)Price(9001), Player.m_unStone);
			Assert.Equal(Say(794), Text("GlobalTextMaster/textShower"));
			Assert.Null(Shown("ResurgencePlane(Clone)"));
			Assert.Equal(NewGameRunTimeCtrl.GameRunTimeState.Start, One<NewGameRunTimeCtrl>().gameRunTimeState);
		}
		MainMenuTests.Tap("ResurgencePlane(Clone)/quit");
		Assert.True(Await(() => Shown("PlaneLose(Clone)") != null));
	}

	[Fact]
	public void QuittingLosesTheFightAndTheLosePanelReportsIt()
	{
		EnterFirstCopy();
		MainMenuTests.Tap("3BallMoudle(Clone)/btnQuit");
		Assert.Equal("       " + Say(602), Text("QuitPlane(Clone)/text/tm").Replace("\n", ""));
		Assert.True(One<BallManager>().IsStopBall());
		// Going on closes the question and the balls start again.
		MainMenuTests.Tap("QuitPlane(Clone)/falseButton");
		Assert.True(Await(() => Shown("QuitPlane(Clone)") == null));
		Assert.False(One<BallManager>().IsStopBall());

		int stored = Player.m_unGold;
		MainMenuTests.Tap("3BallMoudle(Clone)/btnQuit");
		MainMenuTests.Tap("QuitPlane(Clone)/trueButton");
		Assert.NotNull(Shown("PlaneLose(Clone)"));
		Assert.Equal(NewGameRunTimeCtrl.GameRunTimeState.End, One<NewGameRunTimeCtrl>().gameRunTimeState);
		// The lose panel sends the result (BattleResult, lost) and shows the answer: nothing spent, no penalty.
		Assert.True(Await(() => Text("PlaneLose(Clone)/PunishNum") == "0"));
		Assert.Equal("0", Text("PlaneLose(Clone)/loseGoldNum"));
		Assert.Equal(stored, Player.m_unGold);
		Assert.Equal(Say(977), Text("PlaneLose(Clone)/adviceText/tm").Replace("\n", ""));
		Assert.Null(Shown("QuitPlane(Clone)"));
		// A copy's enemy is not shown (the look button is for challenges and plunders); fighting again is offered.
		Assert.False(Host.Find("PlaneLose(Clone)/button1").GetComponent<UIButton>().SimulateClick());
		Assert.Equal(UIButton.CONTROL_STATE.NORMAL, Host.Find("PlaneLose(Clone)/button2").GetComponent<UIButton>().controlState);

		// "Get stronger" opens the tips over the panel.
		MainMenuTests.Tap("PlaneLose(Clone)/btnStrong");
		Assert.True(Await(() => Text("PlaneLose(Clone)/TipsWin(Clone)/list/tipsItem(Clone)/title") != ""));

		MainMenuTests.Tap("PlaneLose(Clone)/quitButton");
		Assert.True(Await(() => Application.loadedLevelName == "level1" && GameMaster.Instance.currentState == GameMaster.CurState.Levels));
	}

	[Fact]
	public void ShortOfGoldTheFightSellsGoldForCrystalsAndTheBallDrops()
	{
		EnterFirstCopy();
		GoldCtrl gold = One<GoldCtrl>();
		BallManager balls = One<BallManager>();
		// The fight has spent all of the role's gold but 10, less than a ball costs.
		gold.totalUseGold += gold.CurGold() - 10;
		int lack = gold.goldSkills[0] - 10;
		Drop();
		Run(0.1f);
		Assert.Equal(0, balls.curBallNum);
		Assert.True(balls.IsStopBall());
		Assert.Equal(lack.ToString(), Text("BuyGold(Clone)/needGold"));

		// The quick buy of gold (8001): Parameter9 gold a crystal.
		MainMenuTests.Tap("BuyGold(Clone)/btnBuy");
		Assert.Equal(lack.ToString(), Text("networkMsg(Clone)/FastBuyCommon(Clone)/needCount"));
		Assert.Equal("1", Text("networkMsg(Clone)/FastBuyCommon(Clone)/crystalCount"));
		int crystals = Player.m_unStone, stored = Player.m_unGold;
		MainMenuTests.Tap("FastBuyCommon(Clone)/btnBuy");
		Assert.True(Await(() => Host.Find("BuyGold(Clone)") == null));
		Assert.Equal(crystals - 1, Player.m_unStone);
		Assert.Equal(stored + lack, Player.m_unGold);
		Assert.Equal(gold.goldSkills[0].ToString(), gold.goldNum.text);
		Assert.False(balls.IsStopBall());

		Assert.True(Drop());
		Assert.Equal(1, balls.curBallNum);
		Assert.Equal("0", gold.goldNum.text);
	}

	[Fact]
	public void TheRageMedicineFillsTheGaugeAndWhenNoneIsLeftItIsBoughtAndUsed()
	{
		EnterFirstCopy();
		AngerCtrl anger = One<AngerCtrl>();
		// A sturdy enemy, so that the fight lasts through three rage attacks.
		HPCtrl hp = One<HPCtrl>();
		hp.enemy1HP = 1000000;
		hp.ShowEnemy1HP(hp.enemy1HP, hp.enemy1HP);
		Assert.Equal("3", anger.angerMedicineNumText.text);
		for (int left = 2; left >= 0; left--)
		{
			// Used (2151 -> 3059, 3151): one fewer, the chosen skill's gauge full, the cannons come.
			Assert.True(anger.angerMedicine.SimulateClick());
			Assert.True(Await(() => anger.angerMedicineNumText.text == left.ToString()));
			Assert.Equal(left, Player.GetItemCountByID(40001));
			Assert.False(anger.angerMedicine.gameObject.activeInHierarchy);
			Assert.Contains(Host.Objects(), o => o.name == "cannonLeft(Clone)");
			// A tap fires them; the medicine comes back when the rage attack ends.
			Drop();
			Assert.True(anger.isAnger);
			Assert.True(Host.RunUntil(() => anger.angerMedicine.gameObject.activeInHierarchy, 5f));
		}

		// None left: the quick buy of one, for its crystal price, and the bought one is used at once.
		Assert.True(anger.angerMedicine.SimulateClick());
		Run(0.2f);
		Assert.Equal("1", Text("networkMsg(Clone)/FastBuyCommon(Clone)/needCount"));
		Assert.Equal(Price(40001).ToString(), Text("networkMsg(Clone)/FastBuyCommon(Clone)/crystalCount"));
		int crystals = Player.m_unStone;
		MainMenuTests.Tap("FastBuyCommon(Clone)/btnBuy");
		Assert.True(Await(() => !anger.angerMedicine.gameObject.activeInHierarchy));
		Assert.Equal(crystals - (int)Price(40001), Player.m_unStone);
		Assert.Equal(0, Player.GetItemCountByID(40001));
		Assert.Equal("0", anger.angerMedicineNumText.text);
		Assert.Contains(Host.Objects(), o => o.name == "cannonLeft(Clone)");
	}
}
