using System.Linq;
using UnityEngine;
using Xunit;
using static JobTests;
using static StartTests;

// Levels and the fight, played against the stand-in server.
public class FightTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }

	internal static T One<T>() where T : Component
	{
		return Host.Objects().Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	// The active object of that name, if any.
	internal static GameObject Shown(string name)
	{
		return Host.Objects().FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	// Waits for the fight scene to come, through the fighters' places when the player has a pet.
	internal static void FightScene()
	{
		Assert.True(Await(() => Shown("rolePos") != null || Application.loadedLevelName == "level2"));
		if (Shown("rolePos") != null)
		{
			Run(0.1f);   // its Start sets its buttons
			MainMenuTests.Tap("rolePos/startBtn");
		}
	}

	// The fighters have come and the ball waits.
	internal static bool FightReady()
	{
		return Application.loadedLevelName == "level2" && One<CombatDataManager>() != null && One<CombatDataManager>().enemy1 != null
			&& One<CombatDataManager>().enemy1.isCome && Shown("bigButton") != null;
	}

	// Taps path and waits for the server's answer to show shown (a path from the root), and for its
	// scripts to start.
	internal static void TapUntil(string path, string shown)
	{
		Assert.True(MainMenuTests.Tap(path), path);
		Assert.True(Await(() => Host.Find(shown) != null && Host.Find(shown).activeInHierarchy), shown);
		Run(0.1f);
	}

	// The levels screen, once the server said which copies are open.
	internal static void OpenLevels()
	{
		MainMenuTests.Tap("Frame/levelsBtn");
		Assert.True(Await(() => Player.OpenCopyNum >= 100 && Host.Find("BG2/Levels(Clone)/Maps/677/100") != null
			&& Host.Find("BG2/Levels(Clone)/Maps/677/100").GetComponent<UIButton>().controlState == UIButton.CONTROL_STATE.NORMAL));
		MainMenuTests.Settle();
	}

	// The copy's popup is open: going alone, the fighters' places, the fight.
	internal static void GoAlone()
	{
		TapUntil("copyPlane/enterBtn", "BG2/Levels(Clone)/findFriends");
		MainMenuTests.Tap("findFriends/btnAlone");
		FightScene();
		Assert.True(Await(FightReady));
	}

	// From the map to the fight: the first copy's popup, going alone, the fighters' places, the
	// fight scene with the player, the pet and the copy's monster come in.
	internal static void EnterFirstCopy()
	{
		MainMenuTests.Enter(12);
		OpenLevels();
		TapUntil("Maps/677/100", "BG2/Levels(Clone)/copyPlane");
		Assert.Equal(TextManager.Instance.GetString(2035), Text("BG2/Levels(Clone)/copyPlane/copyName"));
		GoAlone();
	}

	[Fact]
	public void ACopyIsEnteredFromTheMapAndItsSkillsBallsCostGoldAndLandInTheCards()
	{
		EnterFirstCopy();
		CombatDataManager fighters = One<CombatDataManager>();
		Assert.True(fighters.player1.isCome && fighters.enemy1.isCome);
		Assert.Equal("6000/6000", One<HPCtrl>().enemy1HPText.text);
		// The second skill turns the waiting ball purple; its drop costs that skill's gold.
		Assert.True(MainMenuTests.Tap("btnSkill2"));
		Assert.Contains(Host.Objects(), o => o.name == "Purple(Clone)" && o.activeInHierarchy);
		GoldCtrl gold = One<GoldCtrl>();
		int before = int.Parse(gold.goldNum.text);
		Host.Objects().First(o => o.name == "bigButton" && o.activeInHierarchy).GetComponent<UIButton>().SimulateClick();
		Assert.Equal(before - gold.goldSkills[1], int.Parse(gold.goldNum.text));
		Assert.Equal(1, One<BallManager>().curBallNum);
		// The ball falls through the pegs into a card lane and leaves the board.
		Assert.True(Await(() => One<BallManager>().curBallNum == 0));
	}

	// Drops balls until the fight ends with its result panel (or another panel that ends play).
	internal static GameObject PlayToTheEnd(params string[] panels)
	{
		if (panels.Length == 0) panels = new[] { "PlaneWin(Clone)", "PlaneLose(Clone)" };
		GameObject end = null;
		for (int i = 0; i < 120 && end == null; i++)
		{
			// A copy's talk before and after its fight goes on with its next button; a fallen player
			// revives.
			GameObject talk = Shown("Dialogue(Clone)"), revive = Shown("ResurgencePlane(Clone)"), big = Shown("bigButton");
			if (talk != null) talk.GetComponent<DialogueCtrl>().nextBtn.SimulateClick();
			else if (revive != null) revive.transform.Find("use").GetComponent<UIButton>().SimulateClick();
			else if (big != null) big.GetComponent<UIButton>().SimulateClick();
			Run(0.5f);
			end = panels.Select(Shown).FirstOrDefault(o => o != null);
		}
		Assert.True(end != null, "no result: " + One<NewGameRunTimeCtrl>().gameRunTimeState + ", balls " + One<BallManager>().curBallNum
			+ ", rage " + One<AngerCtrl>().isAnger + ", effects " + One<CardsMaster>().effectFlag + ", " + One<HPCtrl>().enemy1HPText.text
			+ ", round " + One<NewGameRunTimeCtrl>().roundNum + " next " + One<NewGameRunTimeCtrl>().isSetNextRoundEnemys + " cards " + One<CardsMaster>().IsCardsStop()
			+ " e1 " + (One<CombatDataManager>().enemy1 == null ? "-" : One<CombatDataManager>().enemy1.isDeath + "/" + One<CombatDataManager>().enemy1.isCome)
			+ " scale " + Time.timeScale + " p1 " + One<CombatDataManager>().player1.isDeath + " atk " + One<CombatDataManager>().player.isAttacking + " balls at " + string.Join(";", Host.Objects().Where(o => o.GetComponent<BallCtrl>() != null && o.activeInHierarchy).Select(o => o.transform.position + "/" + o.rigidbody.velocity)));
		Run(0.2f);   // the panel's Start sets its buttons
		return end;
	}

	[Fact]
	public void AWonCopyShowsItsResultKeepsItsStarsAndOpensTheNextCopy()
	{
		EnterFirstCopy();
		Assert.Equal("PlaneWin(Clone)", PlayToTheEnd().name);
		// The result (BattleResult) brings the copy's experience and the gold the fight won and spent
		Assert.True(Await(() => Text("PlaneWin(Clone)/num1") == "20"));
		int won = int.Parse(Text("PlaneWin(Clone)/getGoldNum")), spent = int.Parse(Text("PlaneWin(Clone)/loseGoldNum"));
		Assert.True(won > 0 && spent > 0);
		// (and a random task's gold award, when the fight drew one and did it)
		Assert.True(Player.m_unGold >= 5000 + won - spent);
		Assert.Contains(Host.Objects(), o => o.name.StartsWith("star") && o.activeInHierarchy && Host.PathOf(o).StartsWith("PlaneWin"));

		Host.Find("PlaneWin(Clone)/quitButton").GetComponent<UIButton>().SimulateClick();
		Assert.True(Await(() => Application.loadedLevelName == "level1" && GameMaster.Instance.currentState == GameMaster.CurState.Levels
			&& Host.Find("BG2/Levels(Clone)/Maps/677/Copylevels(Clone)") != null));
		Assert.Equal(101, Player.OpenCopyNum);
		Assert.Equal(UIButton.CONTROL_STATE.NORMAL, Host.Find("BG2/Levels(Clone)/Maps/677/101").GetComponent<UIButton>().controlState);
		Assert.Equal(UIButton.CONTROL_STATE.DISABLED, Host.Find("BG2/Levels(Clone)/Maps/677/102").GetComponent<UIButton>().controlState);
		Assert.NotNull(Host.Find("BG2/Levels(Clone)/Maps/677/Copylevels(Clone)"));
	}

	[Fact]
	public void AWonCopysChestGivesItsEquipmentAndItsGradeBadgeItsAward()
	{
		EnterFirstCopy();
		PlayToTheEnd();
		Host.Find("PlaneWin(Clone)/quitButton").GetComponent<UIButton>().SimulateClick();
		Assert.True(Await(() => Application.loadedLevelName == "level1" && GameMaster.Instance.currentState == GameMaster.CurState.Levels
			&& Host.Find("BG2/Levels(Clone)/Maps/677/Copylevels(Clone)") != null));
		int bag = Player.allEquips.Count;
		Assert.True(MainMenuTests.Tap("Maps/677/1001"));
		Assert.True(Await(() => Host.Find("BG2/Levels(Clone)/boxAward").activeSelf));
		Assert.Equal(bag + 1, Player.allEquips.Count);
		Assert.NotEqual("", Text("BG2/Levels(Clone)/boxAward/equip1/name"));
		// Opened, the chest takes no more taps.
		Assert.Equal(UIButton.CONTROL_STATE.DISABLED, Host.Find("BG2/Levels(Clone)/Maps/677/1001").GetComponent<UIButton>().controlState);

		// The won copy's grade badge gives its grade award (GiftAwardTemplate).
		Host.Find("BG2/Levels(Clone)/boxAward/quitBtn").GetComponent<UIButton>().SimulateClick();
		Run(1f);
		int gold = Player.m_unGold;
		Assert.True(MainMenuTests.Tap("Copylevels(Clone)"));
		Assert.True(Await(() => Host.Find("BG2/Levels(Clone)/startBox").activeSelf));
		Assert.Equal(gold + 1000, Player.m_unGold);
		Assert.True(Host.Find("BG2/Levels(Clone)/startBox/items/0").activeSelf);
	}

	[Fact]
	public void AWonCopyCanBeFoughtAgain()
	{
		EnterFirstCopy();
		PlayToTheEnd();
		NewGameRunTimeCtrl first = One<NewGameRunTimeCtrl>();
		Assert.True(Await(() => Text("PlaneWin(Clone)/num1") != ""));   // the result has come
		Host.Find("PlaneWin(Clone)/button2").GetComponent<UIButton>().SimulateClick();
		Assert.True(Await(() => first == null && One<NewGameRunTimeCtrl>() != null && One<CombatDataManager>().enemy1 != null && One<CombatDataManager>().enemy1.isCome),
			"not again: " + Application.loadedLevelName + " " + GameMaster.Instance.currentState + " " + (first == null) + " " + (One<NewGameRunTimeCtrl>() != null));
		Assert.Equal(GameMaster.CurState.Fight, GameMaster.Instance.currentState);
		Assert.Equal("6000/6000", One<HPCtrl>().enemy1HPText.text);
	}

	[Fact]
	public void ANewRolesFirstLoginPlaysTheTutorialFightThenTheMainMenusGuide()
	{
		GameServer.Server.StartLevel = 1;
		string name = NewName("tut");
		try
		{
			Boot();
			Register(name, "pw1");
		}
		finally { GameServer.Server.StartLevel = null; }
		StartTests.Click("LoginPlane/startGame");
		Assert.True(Await(() => Application.loadedLevelName == "level2" && One<UI_FightGuiderNew>() != null));
		Assert.Equal(BoxingDataSeting.BoxingType.Guider, BoxingDataSeting.Instance.currentType);
		UI_FightGuiderNew guide = One<UI_FightGuiderNew>();
		Assert.Equal(1, guide.m_iCurSel);
		Assert.True(guide.part1Arrow.activeSelf);
		// Each hint shows after the one before: steps 1, 3 and 4 ask for a ball, 2 and 6 for the next
		// button, 5 for a ball and the rage potion (its cannons fire at the next tap); the exchange after
		// brings the next step.
		for (int step = 1; step <= 6; step++)
		{
			Assert.True(Host.RunUntil(() => guide.bgs[step - 1].activeSelf, 10f), "step " + step);
			if (step == 2 || step == 6) guide.btnNext.SimulateClick();
			string gold = One<GoldCtrl>().goldNum.text;
			for (int i = 0; i < 20 && One<GoldCtrl>().goldNum.text == gold; i++)
			{
				Shown("bigButton")?.GetComponent<UIButton>().SimulateClick();
				Run(0.2f);
			}
			if (step == 5)
			{
				Assert.True(guide.bg6.activeSelf);
				One<AngerCtrl>().angerMedicine.SimulateClick();
				Assert.False(guide.bg6.activeSelf);
				Assert.True(Host.RunUntil(() => Shown("bigButton") != null, 5f));
				Shown("bigButton").GetComponent<UIButton>().SimulateClick();
			}
			Assert.True(Host.RunUntil(() => guide.m_iCurSel == step + 1, 20f), "after step " + step);
		}
		// Step 7 shows once the board is idle; its next button ends the guide.
		Assert.True(Host.RunUntil(() => guide.bgs[6].activeSelf, 10f));
		guide.btnNext.SimulateClick();
		Assert.DoesNotContain(guide.bgs, bg => bg.activeSelf);
		Assert.False(guide.btnNext.gameObject.activeSelf);
		// The scout cannot fell a level-1 role: the revive panel never shows.
		Assert.Equal("PlaneWin(Clone)", PlayToTheEnd("PlaneWin(Clone)", "PlaneLose(Clone)", "ResurgencePlane(Clone)").name);
		Host.Find("PlaneWin(Clone)/quitButton").GetComponent<UIButton>().SimulateClick();
		Assert.True(Await(() => Application.loadedLevelName == "level1" && InMainMenu()));
		MainMenuTests.Settle();
		Assert.Equal((int)PlayerDataCtrl.GuiderState.MainMenu, Player.m_curGuiderState);
		Assert.NotNull(One<UI_MainMenuGuider>());
		// The guide points at the levels, and goes once they open.
		Assert.True(MainMenuTests.Tap("Frame/levelsBtn"));
		MainMenuTests.Settle();
		Assert.Equal(GameMaster.CurState.Levels, GameMaster.Instance.currentState);
		Assert.Null(One<UI_MainMenuGuider>());
	}

	[Fact]
	public void TheSecondCopyTalksBeforeAndAfterItsFightAndItsExperienceBringsTheNextLevel()
	{
		GameServer.Server.StartLevel = 1;
		try
		{
			Boot();
			Register(NewName("lvl"), "pw1");
		}
		finally { GameServer.Server.StartLevel = null; }
		StartTests.Click("LoginPlane/startGame");
		Assert.True(Await(() => One<UI_FightGuiderNew>() != null));
		Assert.Equal("PlaneWin(Clone)", PlayToTheEnd("PlaneWin(Clone)", "PlaneLose(Clone)", "ResurgencePlane(Clone)").name);
		Host.Find("PlaneWin(Clone)/quitButton").GetComponent<UIButton>().SimulateClick();
		Assert.True(Await(() => Application.loadedLevelName == "level1" && InMainMenu()));
		MainMenuTests.Settle();
		OpenLevels();
		// The head walks from the won copy to the next one, whose popup opens on arrival.
		TapUntil("Maps/677/101", "BG2/Levels(Clone)/copyPlane");
		GoAlone();
		// The copy's opening talk (TalkScriptTemplate 1011), line by line.
		Assert.True(Await(() => Shown("Dialogue(Clone)") != null));
		Run(0.1f);
		Assert.Equal(TextManager.Instance.GetString(2214), One<DialogueCtrl>().talkText.text);
		One<DialogueCtrl>().nextBtn.SimulateClick();
		Assert.Equal(TextManager.Instance.GetString(2215), One<DialogueCtrl>().talkText.text);
		Assert.Equal(1, Player.m_unLevel);
		PlayToTheEnd();
		// The tutorial's 20 and this copy's 80 experience make level 2: the popup says so.
		Assert.True(Await(() => Player.m_unLevel == 2 && Host.Objects().Any(o => o.name == "UI_UpLevel(Clone)" && o.activeInHierarchy)));
		Assert.Equal(Player.m_unAttack.ToString(), One<UI_UpLevel>().m_att.text);
		One<UI_UpLevel>().m_btnOK.SimulateClick();
		Run(1f);
		Assert.DoesNotContain(Host.Objects(), o => o.name == "UI_UpLevel(Clone)" && o.activeInHierarchy);
	}

	[Fact]
	public void AFightAtLevelTenOrMoreDrawsARandomTaskWithItsTargetAndAwards()
	{
		EnterFirstCopy();
		// GetCopyTask 2126 → 3126: the panel names the task with its target and shows its three awards.
		Assert.True(Await(() => Host.Objects().Any(o => o.name == "RandomTaskPanel(Clone)" && o.activeInHierarchy)));
		// The drawn CopyTaskTemplate row's text, its target (when it has one) between the brackets.
		string task = DataManager.GetCopyRandomTask(BoxingDataSeting.Instance.currentRandomTaskID).discrip;
		if (task.Contains("[")) task = task.Insert(task.IndexOf('[') + 1, One<RandomTaskManager>().finalValue.ToString());
		Assert.Equal(task, Text("RandomTaskPanel(Clone)/taskDes"));
		Assert.All(new[] { 0, 1, 2 }, i => Assert.NotEqual("", Text("RandomTaskPanel(Clone)/award" + i + "/m_count")));
		Assert.True(BoxingDataSeting.Instance.isTriggerRandomTask);
	}

	[Fact]
	public void TheMapMovesToTheNextMapAndBack()
	{
		MainMenuTests.Enter(12);
		OpenLevels();
		// X and Z stand in for a swipe: the next map slides in, then the first comes back.
		Host.Press(KeyCode.X);
		Run(3f);
		Assert.Equal(678, Player.mapID);
		Assert.True(Host.Find("BG2/Levels(Clone)/Maps/678").activeSelf);
		Assert.False(Host.Find("BG2/Levels(Clone)/Maps/677").activeSelf);
		Host.Press(KeyCode.Z);
		Run(3f);
		Assert.Equal(677, Player.mapID);
		Assert.True(Host.Find("BG2/Levels(Clone)/Maps/677").activeSelf);
	}
}
