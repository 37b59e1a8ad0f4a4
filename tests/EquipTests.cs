using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;
using static JobTests;
using static StartTests;

// The equipment from the main menu's bag at level 20, played against the stand-in server: a new role wears
// three level-1 white pieces and keeps a spare weapon like its worn one in the bag.
public class EquipTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }
	const string Bag = "BG2/UI_Bag(Clone)";
	const string Screen = "BG2/EquipExAndCompose(Clone)";

	static void OpenBag()
	{
		MainMenuTests.Enter(20);
		Assert.True(MainMenuTests.Tap("btnEquip"));
		Assert.True(Await(() => Shown("row(Clone)") != null));
		Run(0.1f);
	}

	// From the bag to the enhance and compose screen by the button, and the worn weapon chosen first.
	static void OpenScreen(string button)
	{
		OpenBag();
		Assert.True(MainMenuTests.Tap(button));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.EquipExAndCompose && Host.Find(Screen) != null));
		Run(0.1f);
	}

	// Short of stones, the button opens the quick buy of what lacks; bought, the stones arrive.
	static void BuyWhatLacks(string button, int stones, string crystals)
	{
		Assert.True(MainMenuTests.Tap(button));
		Assert.True(Await(() => Shown("FastBuyAdvance(Clone)") != null));
		Run(0.1f);
		Assert.Equal(stones.ToString(), Text(Screen + "/FastBuyAdvance(Clone)/m_itemCount1"));
		Assert.Equal(crystals, Text(Screen + "/FastBuyAdvance(Clone)/m_needShuiJing"));
		Assert.True(MainMenuTests.Tap("FastBuyAdvance(Clone)/m_btnBuy"));
		Assert.True(Await(() => Player.GetItemCountByID(10002) == stones && Shown("FastBuyAdvance(Clone)") == null));
	}

	[Fact]
	public void APieceIsWornInTheSlotOfItsKindAndTakenOffIntoTheBagAndTheMainMenuShowsIt()
	{
		OpenBag();
		SEquipItem spare = Player.weapons.Single(), worn = Player.curWeapon, clothes = Player.curClothes;
		int blood = Player.m_unBlood;
		Assert.True(MainMenuTests.Tap("weaponsList/row(Clone)/cell1/equipBtn"));
		Assert.Equal("Iron Sword", Text(Bag + "/equipMsg/equip1/name"));
		Assert.True(MainMenuTests.Tap("equipMsg/equipBtn"));   // 2216 → 3221, 3220, 3216
		Assert.True(Await(() => Player.curWeapon.m_uID == spare.m_uID && Player.weapons.Single().m_uID == worn.m_uID));
		Assert.Equal(clothes.m_uID, Player.curClothes.m_uID);
		// The clothes taken off: the slot empties, the piece goes to the bag's clothes, its blood leaves the role.
		Assert.True(MainMenuTests.Tap("curClothes/chooseBtn"));
		Assert.Equal("Leather Armor", Text(Bag + "/unEquipMsg/name"));
		Assert.True(MainMenuTests.Tap("unEquipMsg/unEquipBtn"));
		Assert.True(Await(() => Player.curClothes.m_uID == 0 && Player.clothes.Any(e => e.m_uID == clothes.m_uID)));
		Assert.True(Await(() => Text(Bag + "/role/hp") == (blood - 200).ToString()));
		Assert.Equal("(2/200)", Text(Bag + "/bagList/equipCountText"));
		Host.Press(KeyCode.Escape);
		Assert.True(Await(() => InMainMenu() && Host.Find("BG2/MainMenu(Clone)/weapon") != null));
		Run(0.1f);
		Assert.Equal(spare.m_uID, Host.Find("BG2/MainMenu(Clone)/weapon").GetComponent<CurrentEquipCtrl>().curEquipData.m_uID);
		Assert.Equal(0u, Host.Find("BG2/MainMenu(Clone)/clothes").GetComponent<CurrentEquipCtrl>().curEquipData.m_uID);
		Assert.Equal((blood - 200).ToString(), Text("BG2/MainMenu(Clone)/hp"));
	}

	[Fact]
	public void APieceBreaksDownIntoShardsAndABatchBreaksDownTheTabsPiecesUpToTheQuality()
	{
		OpenBag();
		Assert.True(MainMenuTests.Tap("weaponsList/row(Clone)/cell1/equipBtn"));
		Assert.True(MainMenuTests.Tap("equipMsg/resolveBtn"));   // 2215 → 3221, 3058, 3215
		Assert.True(Await(() => Player.weapons.Count == 0 && Player.GetItemCountByID(10001) == 1));
		Assert.True(Await(() => Shown("equipMsg") == null));
		Assert.Equal("X 1", Text(Bag + "/relove/m_count"));
		// The worn clothes taken off, then every white piece of the clothes' tab broken down at once (2219).
		Assert.True(MainMenuTests.Tap("curClothes/chooseBtn"));
		Assert.True(MainMenuTests.Tap("unEquipMsg/unEquipBtn"));
		Assert.True(Await(() => Player.clothes.Count == 1));
		Assert.True(MainMenuTests.Tap("clothesBtn"));
		Assert.True(MainMenuTests.Tap("btnDecomposition"));
		Run(0.1f);
		Assert.Equal("Armor", Text(Bag + "/BagDecompositionPlane(Clone)/columnText"));
		// A panel closed and opened again: the reply is handled once, by the open one.
		Assert.True(MainMenuTests.Tap("BagDecompositionPlane(Clone)/btnClose"));
		Assert.True(MainMenuTests.Tap("btnDecomposition"));
		Run(0.1f);
		Assert.True(MainMenuTests.Tap("BagDecompositionPlane(Clone)/white"));
		Assert.True(Await(() => Player.clothes.Count == 0 && Player.GetItemCountByID(10001) == 2));
		Assert.Equal("(0/200)", Text(Bag + "/bagList/equipCountText"));
		Assert.Equal("Shards received X 1", Text(Bag + "/BagDecompositionPlane(Clone)/resultText"));
	}

	[Fact]
	public void EnhancingTakesTheTablesGoldAndStonesAndShortOfStonesOpensTheQuickBuy()
	{
		OpenScreen("btnIntensify");
		// The worn weapon, its next level's rate and bonus (EquipInhanceTemplate 1), its cost, its wish number (2217).
		Assert.True(Await(() => Text(Screen + "/exPanel/wishNum") == "0"));
		Assert.Equal("92%", Text(Screen + "/exPanel/exRate"));
		Assert.Equal("+10%", Text(Screen + "/exPanel/exLevelNum"));
		Assert.Equal("150", Text(Screen + "/exPanel/needGold"));   // EquipComposeTemplate NeedGold1 100 × goldNum 1.5
		Assert.Equal("0/2", Text(Screen + "/exPanel/needStone"));
		BuyWhatLacks("exPanel/btnEnhance", 2, "6");
		int gold = Player.m_unGold;
		Assert.True(MainMenuTests.Tap("exPanel/btnEnhance"));   // 2212 → 3054, 3059, 3212
		Assert.True(Await(() => Player.m_unGold == gold - 150 && Player.GetItemCountByID(10002) == 0));
		// Risen to +1 (attack 40 × 1.1), or failed with the wish number raised.
		Assert.True(Await(() => Player.curWeapon.m_ItemLevelEx == 1 && Text(Screen + "/exPanel/equip/attack") == "44"
			|| Text(Screen + "/exPanel/wishNum") == "10"));
	}

	// On a device whose decimal separator is a comma, the enhance table's dotted values read the same.
	[Fact]
	public void TheEnhanceTableReadsItsDecimalsTheSameUnderACommaLocale()
	{
		var saved = System.Globalization.CultureInfo.CurrentCulture;
		var comma = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.InvariantCulture.Clone();
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = ".";
		System.Globalization.CultureInfo.CurrentCulture = comma;
		try
		{
			var table = new EquipInhanceTemplate_DataSet();
			table.Load(System.IO.File.ReadAllText(System.IO.Path.Combine(Assets, "Data", "EquipInhanceTemplate_Data.xml")));
			Assert.Equal(1.5f, table.GetTemplate(1).goldNum);
		}
		finally { System.Globalization.CultureInfo.CurrentCulture = saved; }
	}

	[Fact]
	public void ComposingUsesALikePieceStonesAndGoldAndRaisesTheQuality()
	{
		OpenScreen("btnQuality");
		Assert.Equal("Green", Text(Screen + "/compose/plane1/quality2"));
		Assert.Equal("50", Text(Screen + "/compose/plane1/attack3"));
		Assert.Equal("1", Text(Screen + "/compose/plane2/curEquip"));
		Assert.Equal("100", Text(Screen + "/compose/plane2/needGold"));
		BuyWhatLacks("compose/plane2/equipComposeBtn", 2, "6");
		int gold = Player.m_unGold, attack = Player.m_unAttack;
		Assert.True(MainMenuTests.Tap("compose/plane2/equipComposeBtn"));   // 2213 → 3054, 3059, 3221, 3213
		Assert.True(Await(() => Player.curWeapon.m_uQuality == 2 && Text(Screen + "/compose/plane1/quality") == "Green"));
		Assert.Equal(gold - 100, Player.m_unGold);
		Assert.Equal(0, Player.GetItemCountByID(10002));
		Assert.Empty(Player.weapons);
		Assert.True(Await(() => Player.m_unAttack == attack + 10));
		// No like piece of the new quality: the button waits.
		Assert.Equal("0", Text(Screen + "/compose/plane2/curEquip"));
		Assert.Equal(UIButton.CONTROL_STATE.DISABLED, Host.Find(Screen + "/compose/plane2/equipComposeBtn").GetComponent<UIButton>().controlState);
	}
}
