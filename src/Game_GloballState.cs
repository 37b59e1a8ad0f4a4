/*
 * Global GameMaster state with empty Enter, Execute and Exit, whose only work is answering
 * telegrams.
 */
using UnityEngine;

public class Game_GloballState : State<GameMaster>
{
	private static Game_GloballState instance;

	public Game_GloballState ()
	{
	}

	public static Game_GloballState Instance ()
	{
		if (instance == null) {
			instance = new Game_GloballState ();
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
	
	/// <summary>
	/// GAMEMSG_START switches the FSM to Game_Test2State and returns true to mark it handled; any
	/// other message falls through to return false.
	/// </summary>
	public override bool OnMessage (GameMaster Entity, Telegram telegram)
	{
		switch (telegram.Msg)
		{
		case MessageType.GAMEMSG_START:
			Entity.GetFSM().ChangeState(Game_Test2State.Instance());
			return true;
		default:
			break;
		}
		return false;
	}
}
