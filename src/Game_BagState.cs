/*
 * GameMaster state for the bag screen, whose UI prefab is named UI_Bag rather than after the
 * state; Enter loads it and sets CurState.Bag.
 */
using UnityEngine;

public class Game_BagState : State<GameMaster>
{
	private static Game_BagState instance;

	public Game_BagState ()
	{
	}

	public static Game_BagState Instance ()
	{
		if (instance == null) {
			instance = new Game_BagState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
		Entity.ChangeUIPrefab ("UI_Bag");
		Entity.currentState = GameMaster.CurState.Bag;
	}
	
	public override void Execute (GameMaster Entity)
	{
		// Each tick reloads UI_Bag if currentUIPrefab is null, then calls DestroyLastUIPrefab.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("UI_Bag");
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
