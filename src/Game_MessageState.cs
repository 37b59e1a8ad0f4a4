/*
 * GameMaster state for the Message screen: Enter loads the Message UI prefab before recording
 * CurState.Message, and telegrams are never handled here.
 */
using UnityEngine;

public class Game_MessageState : State<GameMaster>
{
	private static Game_MessageState instance;
	
	public Game_MessageState ()
	{
	}
	
	public static Game_MessageState Instance ()
	{
		if (instance == null) {
			instance = new Game_MessageState ();
		}
		return instance;
	}
	
	public override void Enter(GameMaster Entity)
	{
		Entity.ChangeUIPrefab ("Message");
		Entity.currentState = GameMaster.CurState.Message;
	}
	
	public override void Execute(GameMaster Entity)
	{
		// Reloads the Message prefab whenever currentUIPrefab is null; DestroyLastUIPrefab runs on
		// every tick after that check.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Message");
		}
		Entity.DestroyLastUIPrefab ();
	}
	
	public override void Exit(GameMaster Entity)
	{
		Entity.DestroyLastUIPrefab ();
	}
	
	public override bool OnMessage(GameMaster Entity, Telegram telegram)
	{
		return false;
	}
}
