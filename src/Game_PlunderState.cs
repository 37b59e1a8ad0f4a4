/*
 * GameMaster state for the Plunder screen: Enter loads the Plunder prefab and sets
 * CurState.Plunder, and OnMessage returns false for every telegram.
 */
using UnityEngine;

public class Game_PlunderState : State<GameMaster>
{
	private static Game_PlunderState instance;
	
	public Game_PlunderState ()
	{
	}
	
	public static Game_PlunderState Instance ()
	{
		if (instance == null) {
			instance = new Game_PlunderState ();
		}
		return instance;
	}
	
	public override void Enter (GameMaster Entity)
	{
		Entity.ChangeUIPrefab ("Plunder");
		Entity.currentState = GameMaster.CurState.Plunder;
	}
	
	public override void Execute (GameMaster Entity)
	{
		// Brings the Plunder prefab back when currentUIPrefab is null, then calls
		// DestroyLastUIPrefab as on every tick.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Plunder");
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
