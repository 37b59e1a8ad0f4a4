/*
 * GameMaster state for the DragonLair screen: Enter sets CurState.DragonLair first and only then
 * loads the DragonLair prefab, and each telegram is left unhandled by returning false.
 */
using UnityEngine;

public class Game_DragonLairState : State<GameMaster>
{
	private static Game_DragonLairState instance;

	public Game_DragonLairState ()
	{
	}
	
	public static Game_DragonLairState Instance ()
	{
		if (instance == null) {
			instance = new Game_DragonLairState ();
		}
		return instance;
	}
	
	public override void Enter (GameMaster Entity)
	{
		Entity.currentState = GameMaster.CurState.DragonLair;
		Entity.ChangeUIPrefab ("DragonLair");
	}
	
	public override void Execute (GameMaster Entity)
	{
		// Restores the prefab when currentUIPrefab is null, before DestroyLastUIPrefab runs.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("DragonLair");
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
