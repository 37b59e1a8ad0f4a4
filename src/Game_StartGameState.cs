/*
 * GameMaster state whose Enter, Execute and Exit do nothing and whose OnMessage returns false, so
 * entering it changes neither the UI prefab nor currentState.
 */
using UnityEngine;

public class Game_StartGameState : State<GameMaster>
{
	private static Game_StartGameState instance;

	public Game_StartGameState ()
	{
	}

	public static Game_StartGameState Instance ()
	{
		if (instance == null) {
			instance = new Game_StartGameState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
	}
	
	public override void Execute (GameMaster Entity)
	{
	}
	
	public override void Exit (GameMaster Entity)
	{
	}
	
	public override bool OnMessage (GameMaster Entity, Telegram telegram)
	{
		return false;
	}
}
