/*
 * GameMaster state for the pleasureHunt screen: Enter sets CurState.pleasureHunt and loads the
 * prefab named PleasureHunt with a capital P, and each telegram is left unhandled.
 */
using UnityEngine;

public class Game_pleasureHuntState : State<GameMaster>
{
	private static Game_pleasureHuntState instance;

	public Game_pleasureHuntState ()
	{
	}

	public static Game_pleasureHuntState Instance ()
	{
		if (instance == null) {
			instance = new Game_pleasureHuntState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
		Entity.currentState = GameMaster.CurState.pleasureHunt;
		Entity.ChangeUIPrefab ("PleasureHunt");
	}

	public override void Execute (GameMaster Entity)
	{
		// Reloads PleasureHunt whenever currentUIPrefab is null; DestroyLastUIPrefab is called on
		// every tick and again from Exit.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("PleasureHunt");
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
