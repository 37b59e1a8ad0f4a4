/*
 * Transient GameMaster state that does nothing on entry or exit and ignores telegrams.
 */
using UnityEngine;

public class Game_Test0State : State<GameMaster>
{
	private static Game_Test0State instance;
	
	public Game_Test0State ()
	{
	}
	
	public static Game_Test0State Instance ()
	{
		if (instance == null) {
			instance = new Game_Test0State ();
		}
		return instance;
	}
	
	public override void Enter(GameMaster Entity)
	{
	}

	public override void Execute(GameMaster Entity)
	{
		// The first tick in this state switches the FSM straight to Game_Test1State.
		Entity.GetFSM().ChangeState (Game_Test1State.Instance ());
	}
	
	public override void Exit(GameMaster Entity)
	{
	}
	
	public override bool OnMessage(GameMaster Entity, Telegram telegram)
	{
		return false;
	}
}
