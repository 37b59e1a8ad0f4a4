/*
 * GameMaster state reached from Game_GloballState on GAMEMSG_START; its Enter, Execute and Exit
 * are empty and OnMessage returns false, so the machine stays here until something else changes
 * state.
 */
using UnityEngine;

public class Game_Test2State : State<GameMaster>
{
	private static Game_Test2State instance;
	
	public Game_Test2State ()
	{
	}
	
	public static Game_Test2State Instance ()
	{
		if (instance == null) {
			instance = new Game_Test2State ();
		}
		return instance;
	}
	
	public override void Enter(GameMaster Entity)
	{
	}
	
	public override void Execute(GameMaster Entity)
	{
	}
	
	public override void Exit(GameMaster Entity)
	{
	}
	
	public override bool OnMessage(GameMaster Entity, Telegram telegram)
	{
		return false;
	}
}
