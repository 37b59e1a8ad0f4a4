using System.Linq;
using UnityEngine;
using Xunit;
using static JobTests;
using static StartTests;

// Levels and the fight, played against the stand-in server.
public class FightTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }

	static T One<T>() where T : Component
	{
		return Host.Objects().Select(o => o.GetComponent<T>()).First(c => c != null);
	}

	// From the map to the fight: the first copy's popup, going alone, the fighters' places, the
	// fight scene with the player, the pet and the copy's monster come in.
	static void EnterFirstCopy()
	{
		MainMenuTests.Enter(12);
		MainMenuTests.Tap("Frame/levelsBtn");
		MainMenuTests.Settle();
		Assert.True(MainMenuTests.Tap("Maps/677/100"));
		Assert.Equal(TextManager.Instance.GetString(2035), Text("BG2/Levels(Clone)/copyPlane/copyName"));
		MainMenuTests.Tap("copyPlane/enterBtn");
		MainMenuTests.Settle();
		MainMenuTests.Tap("findFriends/btnAlone");
		MainMenuTests.Settle();
		MainMenuTests.Tap("rolePos/startBtn");
		Assert.True(Await(() => Application.loadedLevelName == "level2" && Host.Objects().Any(o => o.GetComponent<CombatDataManager>() != null)
			&& One<CombatDataManager>().enemy1 != null && One<CombatDataManager>().enemy1.isCome && Host.Objects().Any(o => o.name == "bigButton" && o.activeInHierarchy)));
	}

	[Fact]
	public void ACopyIsEnteredFromTheMapAndItsBallsCostGoldAndLandInTheCards()
	{
		EnterFirstCopy();
		CombatDataManager fighters = One<CombatDataManager>();
		Assert.True(fighters.player1.isCome && fighters.enemy1.isCome);
		Assert.Equal("300/300", One<HPCtrl>().enemy1HPText.text);
		GoldCtrl gold = One<GoldCtrl>();
		int before = int.Parse(gold.goldNum.text);
		Host.Objects().First(o => o.name == "bigButton" && o.activeInHierarchy).GetComponent<UIButton>().SimulateClick();
		Assert.Equal(before - gold.goldSkills[0], int.Parse(gold.goldNum.text));
		Assert.Equal(1, One<BallManager>().curBallNum);
		// The ball falls through the pegs into a card lane and leaves the board.
		Assert.True(Await(() => One<BallManager>().curBallNum == 0));
	}
}
