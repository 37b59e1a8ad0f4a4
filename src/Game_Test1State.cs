/*
 * GameMaster state that, on entry, sends a GAMEMSG_START telegram from the entity to itself and
 * otherwise does nothing.
 */
using UnityEngine;

public class Game_Test1State : State<GameMaster>
{
	private static Game_Test1State instance;
	
	public Game_Test1State ()
	{
	}
	
	public static Game_Test1State Instance ()
	{
		if (instance == null) {
			instance = new Game_Test1State ();
		}
		return instance;
	}
	
	public override void Enter(GameMaster Entity)
	{
		// Game_GloballState.OnMessage answers GAMEMSG_START by changing the machine to
		// Game_Test2State.
		MessageDispatcher.Instance().DispatchMessage(1, Entity.ID(), Entity.ID(), MessageType.GAMEMSG_START, Entity);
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
