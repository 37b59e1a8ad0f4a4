/*
 * GameMaster state for fighting, which swaps whole scenes instead of UI prefabs: Enter sets
 * CurState.Fight and changes to the LoadingTo2 scene, Exit changes to LoadingTo1, and Execute does
 * nothing.
 */
using UnityEngine;

public class Game_FightState : State<GameMaster>
{
	private static Game_FightState instance;

	public Game_FightState ()
	{
	}

	public static Game_FightState Instance ()
	{
		if (instance == null) {
			instance = new Game_FightState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
		Entity.currentState = GameMaster.CurState.Fight;
		Entity.ChangeScene ("LoadingTo2");
	}

	public override void Execute (GameMaster Entity)
	{
	
	}
	
	public override void Exit (GameMaster Entity)
	{
		Entity.ChangeScene ("LoadingTo1");
	}

	public override bool OnMessage (GameMaster Entity, Telegram telegram)
	{
		return false;
	}
}
