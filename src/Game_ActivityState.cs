/*
 * GameMaster state for the Activity screen: Enter loads the Activity UI prefab and sets
 * CurState.Activity, and OnMessage returns false for every telegram.
 */
using UnityEngine;

public class Game_ActivityState : State<GameMaster>
{
	private static Game_ActivityState instance;

	public Game_ActivityState ()
	{
	}

	public static Game_ActivityState Instance ()
	{
		if (instance == null) {
			instance = new Game_ActivityState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
		Entity.ChangeUIPrefab ("Activity");
		Entity.currentState = GameMaster.CurState.Activity;
	}
	
	public override void Execute (GameMaster Entity)
	{
		// Reloads the prefab whenever currentUIPrefab is null; DestroyLastUIPrefab still runs on
		// every tick.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Activity");
		}
		Entity.DestroyLastUIPrefab ();
	}
	
	public override void Exit (GameMaster Entity)
	{
		Entity.DestroyLastUIPrefab ();
	}
	
	public override bool OnMessage (GameMaster Entity, Telegram telegram)
	{
		return false;
	}
}
