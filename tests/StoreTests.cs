using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static ActivityTests;
using static FightTests;
using static JobTests;
using static StartTests;

// The store, recharge and the vendor SDK's login, played against the stand-in server.
public class StoreTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }

	static string Say(int id) { return TextManager.Instance.GetString(id); }

	static string Shown() { return Text("GlobalTextMaster/textShower"); }

	// The store at level 5 on the tab given, once its rows came.
	static void OpenStore(string tab)
	{
		MainMenuTests.Enter(5);
		Assert.True(MainMenuTests.Tap("storeBtn"));
		Assert.True(Await(() => Rows<listItem_Store>().Count > 0));
		Assert.True(MainMenuTests.Tap(tab));
		Run(0.1f);
	}

	static listItem_Store Row(uint item) { return Rows<listItem_Store>().First(r => r.m_item.ItemId == item); }

	// Taps a row's buy, and the dialog's add count - 1 times and its buy (once it has opened: a close begun during its 0.1 s
	// opening never ends).
	static void Buy(uint item, int count)
	{
		Assert.True(Row(item).m_btnBuy.GetComponent<UIButton>().SimulateClick());
		Run(0.2f);
		for (int i = 1; i < count; i++) Assert.True(MainMenuTests.Tap("shopBuy(Clone)/m_btnAdd"));
		Assert.True(MainMenuTests.Tap("shopBuy(Clone)/m_btnBuy"));
	}

	// Buys one of the item and, once the buy dialog has closed, taps its row's use.
	static void BuyAndUse(uint item)
	{
		Buy(item, 1);
		Assert.True(Await(() => Player.GetItemCountByID((int)item) == 1 && FightTests.Shown("shopBuy(Clone)") == null));
		Assert.True(Row(item).m_btnUse.GetComponent<UIButton>().SimulateClick());
	}

	[Fact]
	public void BuyingTakesThePriceTimesTheCountAndTooFewCrystalsOfferTheTopUp()
	{
		OpenStore("m_tabMaterial");
		int crystal = Player.m_unStone, books = Player.GetItemCountByID(1001);
		Buy(1001, 2);
		Assert.True(Await(() => Player.GetItemCountByID(1001) == books + 2 && Shown() == Say(533)));
		Assert.Equal(crystal - 20, Player.m_unStone);
		Assert.Equal((books + 2).ToString(), Row(1001).m_count.text);

		// 500 crystals for the gold pack: the tip box instead of a purchase, and its OK opens the crystals.
		Assert.True(MainMenuTests.Tap("m_tabGift"));
		Buy(7009, 1);
		Assert.Equal(Say(532), Text("BG2/shopBuy(Clone)/titleBox(Clone)/m_des/tm").Replace("\n", ""));
		Run(0.1f);
		Assert.True(MainMenuTests.Tap("titleBox(Clone)/m_btnOK"));
		Assert.True(Host.Find("networkMsg(Clone)/buyStonePlane").activeSelf);
		MainMenuTests.Settle();
		Assert.Null(Host.Find("BG2/shopBuy(Clone)"));   // the tip box closed the buy dialog with it
		Assert.Equal(crystal - 20, Player.m_unStone);
		Assert.Equal(0, Player.GetItemCountByID(7009));
	}

	[Fact]
	public void AGiftPacksEquipmentIsWornOrBrokenDownFromTheStore()
	{
		OpenStore("m_tabGift");
		Buy(20001, 2);
		Assert.True(Await(() => Player.GetItemCountByID(20001) == 2));
		Assert.True(Row(20001).m_btnUse.GetComponent<UIButton>().SimulateClick());
		Assert.True(Await(() => FightTests.Shown("equipMsg") != null));
		Run(0.2f);
		Assert.Equal("Green", Text("BG2/Store(Clone)/equipMsg/equip1/quality"));
		Assert.True(MainMenuTests.Tap("equipMsg/equipBtn"));
		Assert.True(Await(() => Player.curWeapon.m_unItemID == 14020 && Player.curWeapon.m_uQuality == 2 && Shown() == Say(780)));

		int shards = Player.GetItemCountByID(10001);
		Assert.True(Await(() => FightTests.Shown("equipMsg") == null));   // the popup has closed
		Assert.True(Row(20001).m_btnUse.GetComponent<UIButton>().SimulateClick());
		Assert.True(Await(() => FightTests.Shown("equipMsg") != null && Player.GetItemCountByID(20001) == 0));
		Run(0.2f);
		Assert.True(MainMenuTests.Tap("equipMsg/resolveBtn"));
		Assert.True(Await(() => Player.GetItemCountByID(10001) > shards && Text("BG2/Store(Clone)/m_tipText") == Say(578)));
	}

	[Fact]
	public void AGoldBagUsedInTheStoreGivesItsGoldAndARaidTokenAFreePlunder()
	{
		OpenStore("m_tabMaterial");
		int gold = Player.m_unGold, free = Player.m_unFreePlunderCount;
		BuyAndUse(3001);
		Assert.True(Await(() => Player.GetItemCountByID(3001) == 0 && Player.m_unGold == gold + 2000));
		BuyAndUse(5001);
		Assert.True(Await(() => Player.GetItemCountByID(5001) == 0 && Player.m_unFreePlunderCount == free + 1));
	}

	[Fact]
	public void ARechargeGoesToThePlatformWhichLeavesItUnpaid()
	{
		MainMenuTests.Enter(5);
		// The top-up offer a short balance opens leads to the crystals, as the top bar's button does.
		NetworkShowCtrl.instance.ShowCharge();
		Run(0.1f);
		Assert.True(MainMenuTests.Tap("chargePlane/m_btnOK"));
		Assert.True(Await(() => Rows<UIListItem>().Any(r => r.name == "offer(Clone)")));
		Assert.Equal("10", Text("networkMsg(Clone)/buyStonePlane/m_list/offer(Clone)/money"));
		Assert.True(MainMenuTests.Tap("buyStonePlane/m_btnClose"));
		Assert.True(MainMenuTests.Tap("Frame/chongZhi"));
		Assert.True(Await(() => Rows<UIListItem>().Any(r => r.name == "offer(Clone)")));

		// With the SDK off nothing initialised the platform: the offer asks the server for an order id and hands it to the
		// platform's payment, which pays nothing.
		MainMenuTests.Logging(log =>
		{
			int crystal = Player.m_unStone;
			Assert.True(MainMenuTests.Tap("offer(Clone)/buy"));
			Assert.True(Await(() => log.Any(l => l.StartsWith("Plugin360.pay(1, 1000, order " + Player.m_unRoleID + "-1-"))));
			MainMenuTests.Settle();
			Assert.Equal(crystal, Player.m_unStone);
		});
	}

	[Fact]
	public void WithTheVendorSdkOnTheLoginGoesToThePlatformWhichSignsNobodyIn()
	{
		Environment.SetEnvironmentVariable("GAME_SDK", null);
		try
		{
			Boot();
			Assert.Equal("360用户：", Text("login_Platform(Clone)/LoginPlane/tmPlatformName"));
			Click("LoginPlane/startGame");
			Assert.True(Await(() => Shown() == Say(1885)));
			MainMenuTests.Settle();
			Assert.Equal(GameMaster.CurState.Login, GameMaster.Instance.currentState);
			Assert.Equal("", Text("login_Platform(Clone)/LoginPlane/account/text"));
		}
		finally { Environment.SetEnvironmentVariable("GAME_SDK", "off"); }
	}
}
