/*
 * GameMaster state for login: Enter only records CurState.Login and loads no prefab, and OnMessage
 * handles no telegram.
 */
using UnityEngine;

public class Game_LoginState : State<GameMaster>
{
	private static Game_LoginState instance;

	public Game_LoginState ()
	{
	}

	public static Game_LoginState Instance ()
	{
		if (instance == null) {
			instance = new Game_LoginState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
		Entity.currentState = GameMaster.CurState.Login;
	}

	public override void Execute (GameMaster Entity)
	{
		// So the login_Platform prefab first appears on the first tick that finds currentUIPrefab
		// null, before DestroyLastUIPrefab is called.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("login_Platform");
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
