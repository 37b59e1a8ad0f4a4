/*
 * GameMaster state for the Advance screen: Enter loads the Advance UI prefab and records
 * CurState.Advance, Exit calls DestroyLastUIPrefab, and OnMessage returns false, so no telegram is
 * handled here.
 */
using UnityEngine;

public class Game_AdvanceState : State<GameMaster>
{
	private static Game_AdvanceState instance;
	
	public Game_AdvanceState ()
	{
	}
	
	/// <summary>
	/// Builds one shared instance on the first call; later calls reuse it.
	/// </summary>
	public static Game_AdvanceState Instance ()
	{
		if (instance == null) {
			instance = new Game_AdvanceState ();
		}
		return instance;
	}
	
	public override void Enter (GameMaster Entity)
	{
		Entity.ChangeUIPrefab ("Advance");
		Entity.currentState = GameMaster.CurState.Advance;
	}
	
	public override void Execute (GameMaster Entity)
	{
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Advance");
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
