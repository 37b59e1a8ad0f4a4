/*
 * GameMaster state for the Store screen: Enter loads the Store UI prefab and sets CurState.Store,
 * and no telegram is handled.
 */
using UnityEngine;

public class Game_StoreState : State<GameMaster>
{
	private static Game_StoreState instance;

	public Game_StoreState ()
	{
	}

	public static Game_StoreState Instance ()
	{
		if (instance == null) {
			instance = new Game_StoreState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
		Entity.ChangeUIPrefab ("Store");
		Entity.currentState = GameMaster.CurState.Store;
	}
	
	public override void Execute (GameMaster Entity)
	{
		// Reloads Store when currentUIPrefab is null, then calls DestroyLastUIPrefab, which Exit
		// also calls.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Store");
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
