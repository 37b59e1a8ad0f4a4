/*
 * GameMaster state for the Pet screen: Enter sets CurState.Pet and loads the Pet prefab, Execute
 * reloads it if currentUIPrefab is null and calls DestroyLastUIPrefab each tick, and Exit calls
 * DestroyLastUIPrefab.
 */
using UnityEngine;

public class Game_Pet : State<GameMaster>
{
	private static Game_Pet instance;
	
	public Game_Pet ()
	{
	}
	
	public static Game_Pet Instance ()
	{
		if (instance == null) {
			instance = new Game_Pet ();
		}
		return instance;
	}
	
	public override void Enter (GameMaster Entity)
	{
		Entity.currentState = GameMaster.CurState.Pet;
		Entity.ChangeUIPrefab ("Pet");
	}
	
	public override void Execute (GameMaster Entity)
	{
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Pet");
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
