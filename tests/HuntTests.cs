using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;
using static JobTests;
using static StartTests;

// The treasure hunt, from the main menu at level 15: the screen of the parts the code has (the code holds no
// controller for its map and sends none of its requests).
public class HuntTests
{
	[Fact]
	public void TheHuntScreenShowsItsPartsAndTheBackKeyLeadsToTheMainMenu()
	{
		MainMenuTests.Enter(15);
		Assert.True(MainMenuTests.Tap("btnPleasureHunt"));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.pleasureHunt && One<HeadSize>() != null));
		// The head pulses between its sizes.
		Transform head = One<HeadSize>().transform;
		Vector3 start = head.localScale;
		Run(1f);
		Assert.NotEqual(start, head.localScale);
		Assert.InRange(head.localScale.x, 0.85f, 1.15f);
		Host.Press(KeyCode.Escape);
		Assert.True(Await(() => InMainMenu()));
	}
}
