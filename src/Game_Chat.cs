/*
 * GameMaster state for chat: Enter records CurState.Chat before loading the ChatMainWindow prefab,
 * and OnMessage handles no telegram.
 */
using UnityEngine;

public class Game_Chat : State<GameMaster>
{
	private static Game_Chat instance;
	
	public Game_Chat ()
	{
	}
	
	public static Game_Chat Instance ()
	{
		if (instance == null) {
			instance = new Game_Chat ();
		}
		return instance;
	}
	
	public override void Enter (GameMaster Entity)
	{
		Entity.currentState = GameMaster.CurState.Chat;
		Entity.ChangeUIPrefab ("ChatMainWindow");
	}
	
	public override void Execute (GameMaster Entity)
	{
		// This fallback loads a prefab named ChatWindow, not the ChatMainWindow loaded by Enter;
		// DestroyLastUIPrefab follows on every tick.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("ChatWindow");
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
