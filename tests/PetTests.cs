using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;
using static JobTests;
using static StartTests;

// The pets, from the main menu at level 20, played against the stand-in server.
public class PetTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }
	const string Plane = "BG2/Pet(Clone)/targetPos/planeAttribute(Clone)";
	const string Giving = "BG2/Activity(Clone)/PetGivingPanel";

	static bool Tap(string path) { return MainMenuTests.Tap(path); }

	// The text of a child of the active object of that name.
	static string In(string shown, string child) { return Text(Host.PathOf(Shown(shown)) + "/" + child); }

	// The pet home, its attributes' plane built from the pets.
	static void OpenPets()
	{
		Assert.True(Tap("btnPetEnter"));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Pet && Text(Plane + "/mainPlane/petName") != ""));
		Run(0.1f);
	}

	// Back on the main menu from the pet home; the fighting pet's find (2294) is asked for again.
	static void BackToTheMenu()
	{
		Assert.True(Tap("BtnQuit"));
		Assert.True(Await(() => InMainMenu()));
		MainMenuTests.Settle();
	}

	// The activity screen's pet giving tab, its cards' state come (2291) and their countdowns run.
	static void OpenGiving()
	{
		Assert.True(Tap("btnActivity"));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Activity));
		Run(0.1f);
		Assert.True(Tap("btnPetGiving"));
		Assert.True(Await(() => Text(Giving + "/tmCanFreeGetCount") != ""));
		Run(1f);
	}

	// Free draws on the first cards, each showing its pet; the pets are then n more.
	static void DrawFree(int n)
	{
		OpenGiving();
		int had = Player.pets.Count;
		for (int i = 1; i <= n; i++)
		{
			Assert.True(Tap("card" + i + "/btnGetPetGiving"));
			Assert.True(Await(() => Player.pets.Count == had + i && Shown("CongratulationsWindow(Clone)") != null));
			MainMenuTests.Settle();
		}
		Run(1.1f);
	}

	// The fragments the fighting pet found, handed over on the way back to the main menu (3294).
	static void FindFragments()
	{
		OpenPets();
		BackToTheMenu();
		Assert.True(Await(() => Shown("petFind") != null));
		Run(0.1f);
	}

	// A second Fire Fox composed from the fragments found.
	static void ComposeAFox()
	{
		FindFragments();
		Assert.True(Tap("petFind/okBtn"));
		OpenPets();
		Assert.True(Tap("BtnCompose"));
		Assert.True(Await(() => Shown("Item_PetComposeDebris(Clone)") != null));
		Run(0.1f);
		Assert.True(Tap("Item_PetComposeDebris(Clone)"));
		Assert.True(Tap("btnCompose"));
		Assert.True(Await(() => Player.pets.Count == 2));
	}

	static int Crystals { get { return Player.m_unStone; } }

	// A reply as the game's network code hands it over, to a request sent as the screens send it.
	static T Ask<T>(CTG_MessageBase req) where T : GTC_MessageBase
	{
		T got = null;
		NetworkHandlerRegistry.Handler<T> h = (peer, m) => got = m;
		NetworkHandlerRegistry.Instance.RegistHandler(h);
		try
		{
			NetworkMaster.Instance.SendMsg(req);
			Assert.True(Await(() => got != null));
			MainMenuTests.Settle();
			return got;
		}
		finally { NetworkHandlerRegistry.Instance.UnregistHandler(h); }
	}

	static SPetInfo Train(uint uid, params uint[] eaten)
	{
		var req = new CMsg_CTG_PetTrainningReq { m_unUID = uid, m_unUIDs = new uint[30] };
		eaten.CopyTo(req.m_unUIDs, 0);
		return Ask<CMsg_GTC_PetTrainningRelt>(req).m_sPet;
	}

	static SPetInfo Pet(uint uid) { return Player.pets.First(p => p.m_uID == uid); }

	// What an eaten pet gives: its experience and its level's, times its quality's eatNum.
	static uint Gives(SPetInfo eaten)
	{
		return (uint)((eaten.m_unExp + DataManager.GetPetEXP(eaten.m_uLevel).m_unExp) * DataManager.GetPetQuality(eaten.m_unQuality).eatNum);
	}

	// The level of a total experience: the last PetExpTemplate row whose start (m_Exp) it reaches.
	static byte Level(uint exp)
	{
		byte level = 1;
		while (DataManager.GetPetEXP((byte)(level + 1)) != null && exp >= DataManager.GetPetEXP((byte)(level + 1)).m_Exp) level++;
		return level;
	}

	[Fact]
	public void ThePetHomeShowsThePetRestsAndDeploysItOpensACellAndGoesBack()
	{
		MainMenuTests.Enter(20);
		OpenPets();
		Assert.Equal("Fire Fox", Text(Plane + "/mainPlane/petName"));
		Assert.Equal("1", Text(Plane + "/mainPlane/petLevel"));
		Assert.Equal("1.2/2.4", Text(Plane + "/mainPlane/attackAptitude"));
		Assert.True(Host.Find(Plane + "/mainPlane/restText").activeSelf);
		// The one pet fights: the button rests it (2284 → 3284 result 2), and deploys it again.
		Assert.True(Tap("mainPlane/btnFight"));
		Assert.True(Await(() => Player.pets[0].m_uState == 2 && Player.curPet.m_uID == 0));
		Assert.True(Host.Find(Plane + "/mainPlane/fightText").activeSelf);
		Assert.True(Tap("mainPlane/btnFight"));
		Assert.True(Await(() => Player.pets[0].m_uState == 1 && Player.curPet.m_uID == Player.pets[0].m_uID));
		// The grid: the pet, the open cells and the locked one, which opens one more for crystals (2286).
		var cells = Host.Find(Plane + "/mainPlane/gridList").GetComponent<UIScrollList>();
		Assert.Equal(Player.petGridLength + 1, cells.Count);
		int crystals = Crystals;
		cells.GetItem(cells.Count - 1).gameObject.GetComponent<UIListButton>().SimulateClick();
		Run(0.3f);
		Assert.Equal("Unlock this slot for 10 crystals?", Text(Plane + "/mainPlane/openCeil/crystalNum"));
		Assert.True(Tap("openCeil/btnOpen"));
		Assert.True(Await(() => Player.petGridLength == 21 && Crystals == crystals - 10 && cells.Count == 22));
		BackToTheMenu();
	}

	[Fact]
	public void FeedingTwoPetsGivesTheirExperienceRaisesTheLevelAndShowsThePopup()
	{
		MainMenuTests.Enter(20);
		DrawFree(2);
		uint exp = Gives(Player.pets[1]) + Gives(Player.pets[2]);
		Assert.True(Tap("btnPet"));
		Assert.True(Await(() => Text(Plane + "/mainPlane/petName") != ""));
		Run(0.1f);
		Assert.True(Tap("mainPlane/btnDevelop"));
		Assert.True(Await(() => Shown("PetListItem(Clone)") != null));
		Run(0.1f);
		Assert.True(Tap("PetListItem(Clone)/1"));
		Assert.True(Tap("PetListItem(Clone)/2"));
		Assert.Equal("2", Text(Plane + "/developPlane/NumChoosed"));
		Assert.True(Tap("developPlane/BigButton"));
		// 2289 → the two eaten pets go (3283) and the pet comes back with their experience (3289).
		Assert.True(Await(() => Player.pets.Count == 1 && Player.pets[0].m_unExp == exp));
		byte level = Level(exp);
		Assert.True(level >= 2);
		Assert.Equal(level, Player.pets[0].m_uLevel);
		Assert.True(Shown("petLevelUp") != null);
		Assert.Equal(Player.pets[0].m_unAttack.ToString(), Text("networkMsg(Clone)/petLevelUp/m_att"));
		Assert.Equal((uint)(24 + 1.2f * (DataManager.GetPetEXP(level).m_unAttak - DataManager.GetPetEXP(1).m_unAttak)), Player.pets[0].m_unAttack);
		Assert.True(Tap("petLevelUp/m_btnOK"));
		Assert.True(Await(() => Text(Plane + "/mainPlane/petLevel") == level.ToString()));
		// The popup's level digits go with it.
		Assert.True(Await(() => One<PetLevelUP>().d1.childCount + One<PetLevelUP>().s1.childCount + One<PetLevelUP>().s2.childCount == 0));
	}

	[Fact]
	public void AnEatenPetGivesItsOwnExperienceTooAndNeitherTheFightingPetNorTheFedOneIsEaten()
	{
		MainMenuTests.Enter(20);
		DrawFree(2);
		uint fighter = Player.pets[0].m_uID, a = Player.pets[1].m_uID, b = Player.pets[2].m_uID;
		// Refused: only the fighting pet, or the pet itself, to eat; the pet comes back as it was.
		Assert.Equal(0u, Train(a, fighter, a).m_unExp);
		Assert.Equal(3, Player.pets.Count);
		uint first = Gives(Pet(b));
		Assert.Equal(first, Train(a, b).m_unExp);
		Assert.Equal(2, Player.pets.Count);
		// The fed pet, eaten in turn, gives its experience and its new level's.
		SPetInfo fed = Pet(a);
		Assert.Equal(Level(first), fed.m_uLevel);
		SPetInfo after = Train(fighter, a);
		Assert.Equal(Gives(fed), after.m_unExp);
		Assert.Equal(Level(Gives(fed)), after.m_uLevel);
		Assert.Equal(new[] { fighter }, Player.pets.Select(p => p.m_uID).ToArray());
	}

	[Fact]
	public void APetAdvancesWithASecondOfItsKindAndQualityForTheQualitysGold()
	{
		MainMenuTests.Enter(20);
		ComposeAFox();
		int gold = Player.m_unGold, need = (int)DataManager.GetPetQuality(1).needGold;
		Assert.True(Tap("BtnAttribute"));
		Assert.True(Await(() => Text(Plane + "/mainPlane/petName") != ""));
		Run(0.1f);
		Assert.True(Tap("mainPlane/btnAdvance"));
		Assert.Equal("(0/1)", Text(Plane + "/advancePlane/NumOfPet"));
		Assert.True(Tap("advancePlane/btnChoosePet"));
		Assert.True(Await(() => Shown("PetListItem(Clone)") != null));
		Run(0.1f);
		Assert.True(Tap("PetListItem(Clone)/1"));
		Assert.True(Tap("developPlane/BigButton"));
		Assert.Equal("(1/1)", Text(Plane + "/advancePlane/NumOfPet"));
		Assert.True(Tap("advancePlane/btnAdvance"));
		// 2287 → the gold (3054), the second pet gone (3283), the pet one quality up (3287) in the congratulations.
		Assert.True(Await(() => Shown("CongratulationsWindow(Clone)") != null));
		Assert.Equal("(0/1)", Text(Plane + "/advancePlane/NumOfPet"));   // the second pet used up
		Assert.Single(Player.pets);
		Assert.Equal(2u, Player.pets[0].m_unQuality);
		Assert.Equal(gold - need, Player.m_unGold);
		Assert.Equal("48", Text(Plane + "/advancePlane/CongratulationsWindow(Clone)/petAttackNum"));
		Assert.Equal("2.4", Text(Plane + "/advancePlane/CongratulationsWindow(Clone)/petAttackMaxNum"));
		Run(0.1f);
		Assert.True(Tap("CongratulationsWindow(Clone)/btnEnsure"));
		Assert.True(Await(() => Text(Plane + "/mainPlane/attack") == "48"));
	}

	[Fact]
	public void AnAdvanceIsRefusedWithAnotherKindOrQualityOrThePetItself()
	{
		MainMenuTests.Enter(20);
		ComposeAFox();
		uint fox = Player.pets[0].m_uID, second = Player.pets[1].m_uID;
		var req = new CMsg_CTG_PetAdvanceReq { m_unUID = fox, m_unUID1 = fox, m_unItemID = new uint[6] };
		Assert.Equal(0u, Ask<CMsg_GTC_PetAdvanceRelt>(req).m_sPet.m_uID);
		req.m_unUID1 = second;
		Assert.Equal(2u, Ask<CMsg_GTC_PetAdvanceRelt>(req).m_sPet.m_unQuality);
		// A drawn pet is another kind, or a Fire Fox of quality 1 beside the advanced one of 2.
		BackToTheMenu();
		DrawFree(1);
		int gold = Player.m_unGold;
		req.m_unUID1 = Player.pets[1].m_uID;
		Assert.Equal(0u, Ask<CMsg_GTC_PetAdvanceRelt>(req).m_sPet.m_uID);
		Assert.Equal(2, Player.pets.Count);
		Assert.Equal(gold, Player.m_unGold);
	}

	[Fact]
	public void ForgettingASkillTakesItsCrystals()
	{
		MainMenuTests.Enter(20);
		OpenPets();
		uint skill = Player.pets[0].m_unStudySkill1;
		int crystals = Crystals;
		Assert.NotEqual(0u, skill);
		Assert.True(Tap("mainPlane/btnDevelop"));
		Run(0.1f);
		Assert.Equal(DataManager.GetPassiveSkill(skill).PassiveSkillName, Text(Plane + "/developPlane/mainSkill1/skillName"));
		Assert.True(Tap("mainSkill1"));
		Assert.True(Tap("titleBox_ShowSkillMessage/btnForget"));
		Assert.Equal("Forget this skill for 20 crystals?", Text(Plane + "/titleBox_ForgetSkill/stoneNum"));
		Assert.True(Tap("titleBox_ForgetSkill/btnEnsure"));
		// 2293 → the crystals (3054, Parameter67) and 3293: the skill leaves its slot.
		Assert.True(Await(() => Player.pets[0].m_unStudySkill1 == 0 && Crystals == crystals - 20));
		Assert.True(Await(() => Text(Plane + "/developPlane/mainSkill1/skillName") == ""));
	}

	[Fact]
	public void WithTooFewCrystalsForgettingOpensTheRechargeInstead()
	{
		MainMenuTests.Enter(20);
		while (Crystals >= 20) Assert.Equal(1, Ask<CMsg_GTC_PetOpenGrilRelt>(new CMsg_CTG_PetOpenGrilReq { m_uGrilNum = 1 }).m_uResult);
		OpenPets();
		uint skill = Player.pets[0].m_unStudySkill1;
		Assert.True(Tap("mainPlane/btnDevelop"));
		Run(0.1f);
		Assert.True(Tap("mainSkill1"));
		Assert.True(Tap("titleBox_ShowSkillMessage/btnForget"));
		Assert.True(Tap("titleBox_ForgetSkill/btnEnsure"));
		Assert.True(Shown("buyStonePlane") != null);
		MainMenuTests.Settle();
		Assert.Equal(skill, Player.pets[0].m_unStudySkill1);
	}

	[Fact]
	public void TheFightingPetFindsItsFragmentsOnceAnHourAndTheyComposeAPet()
	{
		MainMenuTests.Enter(20);
		FindFragments();
		// 2294 → 3058 (the fragments) and 3294: the pet and what it found.
		Assert.Equal("Fire Fox", Text("networkMsg(Clone)/petFind/petName"));
		Assert.Equal("x10", Text("networkMsg(Clone)/petFind/itemNum"));
		Assert.Equal(10, Player.GetItemCountByID(10301));
		Assert.True(Tap("petFind/okBtn"));
		// Within the hour it finds nothing more.
		OpenPets();
		BackToTheMenu();
		Assert.Null(Shown("petFind"));
		Assert.Equal(10, Player.GetItemCountByID(10301));
		// Composed (2288 → 3059, 3282, 3288): the fragments go, the row with them, and a Fire Fox comes.
		OpenPets();
		Assert.True(Tap("BtnCompose"));
		Assert.True(Await(() => Shown("Item_PetComposeDebris(Clone)") != null));
		Run(0.1f);
		Assert.Equal("10/", In("Item_PetComposeDebris(Clone)", "tmDebrisCount"));
		Assert.Equal("10", In("Item_PetComposeDebris(Clone)", "tmNeedDebrisCount"));
		Assert.True(Tap("Item_PetComposeDebris(Clone)"));
		Assert.True(Tap("btnCompose"));
		Assert.True(Await(() => Player.pets.Count == 2 && Shown("Item_PetComposeDebris(Clone)") == null));
		Assert.Equal("Fire Fox", Player.pets[1].m_szPetName);
		Assert.Equal(0, Player.GetItemCountByID(10301));
	}

	[Fact]
	public void TheHandbookShowsTheOwnedPetAndItsDetails()
	{
		MainMenuTests.Enter(20);
		OpenPets();
		Assert.True(Tap("BtnHandbook"));
		// 2292 → 3292: the Fire Fox is owned; the others' area is not reached before the levels are seen.
		Assert.True(Await(() => Shown("itemPetInfos(Clone)") != null));
		Run(0.1f);
		Assert.False(Host.Find("BG2/Pet(Clone)/targetPos/planeHandBook(Clone)/petAtlasList/itemPetInfos(Clone)/1/NotActivePic").activeSelf);
		Assert.True(Tap("itemPetInfos(Clone)/1"));
		Assert.True(Await(() => Shown("PetInfoWindow(Clone)") != null));
		Assert.Equal("Fire Fox", In("PetInfoWindow(Clone)", "tmPetName"));
		Assert.Equal("Get it from the pet summon.", In("PetInfoWindow(Clone)", "tmGetMethod"));
		Assert.True(Tap("itemPetInfos(Clone)/2"));
		Assert.Equal("Fire Fox", In("PetInfoWindow(Clone)", "tmPetName"));
	}

	[Fact]
	public void FreeDrawsGiveAPetAndAPaidOneTakesItsCrystalsOrOpensTheRecharge()
	{
		MainMenuTests.Enter(20);
		DrawFree(1);
		Assert.Equal("4", Text(Giving + "/tmCanFreeGetCount"));
		Assert.Equal(Player.pets[1].m_szPetName, In("CongratulationsWindow(Clone)", "petName"));
		Assert.Equal(100, Crystals);
		// The card waits for its time again: a draw now is paid (GetPetTemplate consumption), asked first.
		Assert.True(Tap("card1/btnGetPetGiving"));
		Assert.True(Await(() => Shown("ExtractPetMenu(Clone)") != null));
		Run(0.1f);
		Assert.Equal("100", In("ExtractPetMenu(Clone)", "tmNeedCrystal"));
		Assert.True(Tap("ExtractPetMenu(Clone)/btnEnsure"));
		Assert.True(Await(() => Player.pets.Count == 3 && Crystals == 0));
		Run(1.1f);
		Assert.True(Tap("card1/btnGetPetGiving"));
		Run(0.1f);
		Assert.True(Tap("ExtractPetMenu(Clone)/btnEnsure"));
		Assert.True(Shown("buyStonePlane") != null);
		Assert.Equal(3, Player.pets.Count);
	}

	[Fact]
	public void TheServerRefusesAFreeDrawBeforeItsTimeAndAPaidOneWithoutCrystals()
	{
		MainMenuTests.Enter(20);
		var free = new CMsg_CTG_PetGetGiftReq { m_uType = 1, m_uPos = 2 };
		var got = Ask<CMsg_GTC_PetGetGiftRelt>(free);
		Assert.Equal(1, got.m_uResult);
		Assert.True(got.m_unNewTime >= DataManager.GetPet(2).time);
		Assert.Equal(3, Ask<CMsg_GTC_PetGetGiftRelt>(free).m_uResult);
		var paid = new CMsg_CTG_PetGetGiftReq { m_uType = 2, m_uPos = 3 };
		Assert.Equal(2, Ask<CMsg_GTC_PetGetGiftRelt>(paid).m_uResult);
		Assert.Equal(100, Crystals);
		paid.m_uPos = 1;
		Assert.Equal(1, Ask<CMsg_GTC_PetGetGiftRelt>(paid).m_uResult);
		Assert.Equal(100 - (int)DataManager.GetPet(1).consumption, Crystals);
		Assert.Equal(3, Player.pets.Count);
	}
}
