using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;
using static JobTests;
using static StartTests;

// The role's growth: skills, advance and job change, talents, fashion and the common quick buy, from the main
// menu against the stand-in server. A new role has 5000 gold, 100 crystals and 5 of item 1001, the advance material.
public class GrowthTests : IDisposable
{
	// The common quick buy keeps its reply handlers for good: dropped at the end of each test's game (FightPanelTests).
	public void Dispose() { new FightPanelTests().Dispose(); }

	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }

	static bool Tap(string path) { return MainMenuTests.Tap(path); }

	// Taps the main menu's button and waits for the screen's script to start.
	static T Open<T>(string button) where T : Component
	{
		Assert.True(Tap(button));
		Assert.True(Await(() => One<T>() != null));
		MainMenuTests.Settle();
		return One<T>();
	}

	[Fact]
	public void ASkillLevelsUpForItsMaterialAndGoldWhichTheQuickBuySellsAndTheNextSkillWaitsForTheOneBefore()
	{
		MainMenuTests.Enter(20);
		Open<UI_Skill>("btnSkill");
		const string Screen = "BG2/Skill(Clone)";
		// Skill 1 at level 1 costs its row's one skill book (item 2001) and 200 gold; the role has no book.
		Assert.Equal("Skill Book x1", Text(Screen + "/m_needItem1"));
		Assert.Equal("Gold x200", Text(Screen + "/m_needItem2"));
		Assert.True(Tap("m_btnSkillUp"));
		Assert.True(Await(() => Shown("FastBuy(Clone)") != null));
		Run(0.1f);
		Assert.Equal("1", Text(Screen + "/FastBuy(Clone)/m_itemCount1"));
		Assert.Equal("0", Text(Screen + "/FastBuy(Clone)/m_itemCount2"));
		Assert.Equal("10", Text(Screen + "/FastBuy(Clone)/m_needShuiJing"));
		Assert.True(Tap("FastBuy(Clone)/m_btnBuy"));
		Assert.True(Await(() => Player.GetItemCountByID(2001) == 1 && Player.m_unStone == 90));
		MainMenuTests.Settle();
		Assert.True(Tap("m_btnSkillUp"));
		Assert.True(Await(() => Player.m_unSkillOneLevel == 2 && Player.GetItemCountByID(2001) == 0 && Player.m_unGold == 4800), Player.m_unSkillOneLevel + " " + Player.GetItemCountByID(2001) + " " + Player.m_unGold);
		Assert.True(Await(() => Text(Screen + "/m_needItem1") == "Skill Book x2"));
		// Skill 2 may follow skill 1 one level up; skill 3 waits for skill 2.
		Assert.True(Tap("m_btnSkill2"));
		Assert.True(Host.Find(Screen + "/m_btnSkillUp").GetComponent<UIButton>().controlIsEnabled);
		Assert.True(Tap("m_btnSkill3"));
		Assert.False(Host.Find(Screen + "/m_btnSkillUp").GetComponent<UIButton>().controlIsEnabled);
		Assert.NotEqual("", Text(Screen + "/m_nextLvR"));
		// The server refuses it too.
		byte result = 9;
		NetworkHandlerRegistry.Handler<CMsg_GTC_SkillLevelUpRelt> got = (id, m) => result = m.m_uResult;
		NetworkHandlerRegistry.Instance.RegistHandler(got);
		NetworkMaster.Instance.SendMsg(new CMsg_CTG_SkillLevelUpReq { m_unSkillID = (uint)(Player.m_byJob * 1000 + 301) });
		Assert.True(Await(() => result != 9));
		NetworkHandlerRegistry.Instance.UnregistHandler(got);
		Assert.Equal(0, result);
		Assert.Equal(1, Player.m_unSkillThreeLevel);
	}

	[Fact]
	public void AnAdvanceTakesItsMaterialAndGoldRaisesTheRoleAndTheNextNeedsItsLevel()
	{
		MainMenuTests.Enter(10);
		Open<AdvancePre>("btnAdvance");
		const string Tab = "BG2/Advance(Clone)/m_bg2/AdvancePre(Clone)";
		int attack = Player.m_unAttack;
		// Stage 0 needs level 10, one advance stone and 1000 gold.
		Assert.Equal("1", Text(Tab + "/m_needItem1"));
		Assert.Equal("1000", Text(Tab + "/m_needItem2"));
		Assert.True(Tap("m_btnAdvance"));
		Assert.True(Await(() => Player.m_byStage == 1 && Player.GetItemCountByID(1001) == 4 && Player.m_unGold == 4000));
		Assert.True(Player.m_unAttack > attack);
		Assert.True(Await(() => Text(Tab + "/m_needLv2").Contains("15")));
		// Stage 1 needs level 15: with its material and gold on hand, the server still refuses it.
		Run(1f);
		Assert.True(Tap("m_btnAdvance"));
		MainMenuTests.Settle();
		Assert.Equal(1, Player.m_byStage);
		Assert.Equal(4000, Player.m_unGold);
		Assert.Equal(4, Player.GetItemCountByID(1001));
		// The job change needs level 30.
		Assert.True(Tap("m_TransJob"));
		Assert.False(Host.Find("BG2/Advance(Clone)/m_bg2/TransJobPre(Clone)/m_btnTransJob").GetComponent<UIButton>().controlIsEnabled);
	}

	[Fact]
	public void AJobChangeDrawsAnotherJobForItsTokenAndAMillionGoldAndKeepsIt()
	{
		GameServer.Server.StartGold = 1000000;
		try { MainMenuTests.Enter(30); }
		finally { GameServer.Server.StartGold = null; }
		Open<UI_Advance>("btnAdvance");
		int job = Player.m_byJob;
		Assert.True(Tap("m_TransJob"));
		Run(0.1f);
		// Without the token, its quick buy: one token of 100 crystals, no gold.
		Assert.True(Tap("m_btnTransJob"));
		Assert.True(Await(() => Shown("FastBuyAdvance(Clone)") != null));
		Run(0.1f);
		Assert.Equal("100", Text("BG2/Advance(Clone)/m_bg2/TransJobPre(Clone)/FastBuyAdvance(Clone)/m_needShuiJing"));
		Assert.True(Tap("FastBuyAdvance(Clone)/m_btnBuy"));
		Assert.True(Await(() => Player.GetItemCountByID(6001) == 1 && Player.m_unStone == 0), Player.GetItemCountByID(6001) + " " + Player.m_unStone);
		MainMenuTests.Settle();
		Assert.True(Tap("m_btnTransJob"));
		Assert.True(Await(() => Player.GetItemCountByID(6001) == 0 && Player.m_unGold == 0));
		TransJobPre page = One<TransJobPre>();
		Assert.True(Await(() => page.m_bOver));
		Assert.NotEqual(job, page.m_lastSel);
		Assert.True(Tap("m_btnOK"));
		Assert.True(Await(() => Player.m_byJob == page.m_lastSel));
		Host.Press(KeyCode.Escape);
		Assert.True(Await(() => InMainMenu()));
		MainMenuTests.Settle();
		Open<UI_Skill>("btnSkill");
		Assert.Equal(DataManager.GetSkillData((uint)(page.m_lastSel * 1000 + 101)).skillName, Text("BG2/Skill(Clone)/m_skillName"));
	}

	[Fact]
	public void ATalentIsTrainedForDragonSoulsBoughtWithCrystalsAndWithoutThemTheRechargePanelOpens()
	{
		MainMenuTests.Enter(20);
		Open<UI_Skill>("btnSkill");
		Assert.True(Tap("btnTalent"));
		Assert.True(Await(() => One<TalentManager>() != null && Text("BG2/Talent(Clone)/tree/0/tmLevel") == "1"));
		MainMenuTests.Settle();
		const string Up = "BG2/Talent(Clone)/uplevel";
		// The job's talent, learnt, costs 500 souls a try; the role has none: 500 souls for 50 crystals.
		Assert.Equal("500", Text(Up + "/tmCondDragonCount"));
		Assert.True(Tap("startCultivate"));
		Assert.True(Await(() => Shown("Talent_FastBuy(Clone)") != null));
		Run(0.1f);
		Assert.Equal("50", Text("Talent_FastBuy(Clone)/crystalCount"));
		Assert.True(Tap("Talent_FastBuy(Clone)/btnBuy"));
		Assert.True(Await(() => Player.dragonSoulCount == 500 && Player.m_unStone == 50));
		Run(1f);
		Assert.True(Tap("startCultivate"));
		Assert.True(Await(() => Player.dragonSoulCount == 0));
		Assert.True(Text("BG2/Talent(Clone)/tree/0/tmLevel") == "2" || One<TalentTree>().talentList[0].BlessValue > 0);
		// 50 crystals are not more than the next 50: the recharge panel.
		Run(1f);
		Assert.True(Tap("startCultivate"));
		Assert.True(Await(() => Shown("Talent_FastBuy(Clone)") != null));
		Run(0.1f);
		Assert.True(Tap("Talent_FastBuy(Clone)/btnBuy"));
		Assert.True(Host.Find("networkMsg(Clone)/chargePlane").activeSelf);
		Assert.Equal("Not enough resources\n. Go and buy some?", Text("networkMsg(Clone)/chargePlane/des/tm"));
		// Its OK opens the crystals and closes it; short again, it opens again.
		Assert.True(Tap("chargePlane/m_btnOK"));
		Assert.True(Await(() => Host.Find("networkMsg(Clone)/buyStonePlane").activeSelf));
		Assert.True(Tap("buyStonePlane/m_btnClose"));
		Assert.True(Tap("Talent_FastBuy(Clone)/btnBuy"));
		Assert.True(Host.Find("networkMsg(Clone)/chargePlane").activeSelf);
		// A talent of the tree asks for the job's talent before it.
		Assert.True(Tap("tree/100"));
		Assert.Equal("10", Text(Up + "/tmCondDragonCount"));
		Assert.NotEqual("", Text(Up + "/tmCondPreposeName"));
		Assert.True(Tap("tree/btnBack"));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Skill));
	}

	[Fact]
	public void AnOutfitIsBoughtWithSilkFromTheQuickBuyWornOnTheMainMenuAndTakenOff()
	{
		MainMenuTests.Enter(20);
		Open<FashionItemCtrl>("btnFashion");
		uint outfit = (uint)(50001 + Player.m_byJob * 1000);
		Assert.Equal(outfit, One<FashionItemCtrl>().curFashionData.FashionID);
		Assert.Equal("/10", Text("BG2/Fashion(Clone)/item/itemNeedNum"));
		// Short of silk: the common quick buy, 10 silk for 50 crystals.
		Assert.True(Tap("item/btnBuy"));
		Assert.True(Await(() => Shown("FastBuyCommon(Clone)") != null));
		Run(0.1f);
		Assert.Equal("50", Text("networkMsg(Clone)/FastBuyCommon(Clone)/crystalCount"));
		Assert.True(Tap("FastBuyCommon(Clone)/btnBuy"));
		Assert.True(Await(() => Player.GetItemCountByID(11001) == 10 && Player.m_unStone == 50));
		MainMenuTests.Settle();
		Assert.True(Tap("item/btnBuy"));
		Assert.True(Await(() => Player.fashions.Any(f => f.m_unFashionID == outfit) && Shown("btnEquip") != null), string.Join(",", Player.fashions.Select(f => f.m_unFashionID)) + " " + Player.GetItemCountByID(11001));
		Assert.Equal(0, Player.GetItemCountByID(11001));
		Assert.True(Tap("item/btnEquip"));
		Assert.True(Await(() => Player.curFashion == outfit && Shown("btnUnequip") != null));
		Assert.True(Tap("Fashion(Clone)/quit"));
		Assert.True(Await(() => InMainMenu() && Host.Find("BG2/MainMenu(Clone)/rolePos/" + outfit + "(Clone)") != null));
		Open<FashionItemCtrl>("btnFashion");
		Assert.True(Tap("item/btnUnequip"));
		Assert.True(Await(() => Player.curFashion == 0 && Shown("btnEquip") != null));
	}

	[Fact]
	public void TheCommonQuickBuyPricesGoldByTheExchangeRateAndWithTooFewCrystalsShowsTheTip()
	{
		MainMenuTests.Enter(20);
		// 250 gold at 100 gold a crystal: 3 crystals (rounded up), the gold added.
		NetworkShowCtrl.instance.ShowFastBuyCommon(8001, 250);
		Run(0.1f);
		Assert.Equal("3", Text("networkMsg(Clone)/FastBuyCommon(Clone)/crystalCount"));
		Assert.True(Tap("FastBuyCommon(Clone)/btnBuy"));
		Assert.True(Await(() => Player.m_unGold == 5250 && Player.m_unStone == 97));
		// 100 silk cost 500 crystals: nothing is sent, the tip box says so.
		MainMenuTests.Settle();
		NetworkShowCtrl.instance.ShowFastBuyCommon(11001, 100);
		Run(0.1f);
		Assert.Equal("500", Text("networkMsg(Clone)/FastBuyCommon(Clone)/crystalCount"));
		Assert.True(Tap("FastBuyCommon(Clone)/btnBuy"));
		Assert.True(Await(() => Shown("titleBox(Clone)") != null));
		MainMenuTests.Settle();
		Assert.Equal(97, Player.m_unStone);
		Assert.Equal(0, Player.GetItemCountByID(11001));
	}
}
