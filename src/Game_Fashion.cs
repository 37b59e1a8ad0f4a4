/*
 * GameMaster state for the Fashion screen: Enter sets CurState.Fashion and loads the Fashion
 * prefab, and OnMessage returns false, so telegrams are not handled here.
 */
using UnityEngine;

public class Game_Fashion : State<GameMaster>
{
	private static Game_Fashion instance;
	
	public Game_Fashion ()
	{
	}
	
	public static Game_Fashion Instance ()
	{
		if (instance == null) {
			instance = new Game_Fashion ();
		}
		return instance;
	}
	
	public override void Enter (GameMaster Entity)
	{
		Entity.currentState = GameMaster.CurState.Fashion;
		Entity.ChangeUIPrefab ("Fashion");
	}
	
	public override void Execute (GameMaster Entity)
	{
		// If currentUIPrefab is null, Fashion is loaded again; DestroyLastUIPrefab then runs
		// regardless.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Fashion");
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
