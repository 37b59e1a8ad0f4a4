/*
 * GameMaster state for the Friends screen: Enter loads the Friends UI prefab and then sets
 * CurState.Friends, Exit calls DestroyLastUIPrefab, and no telegram is handled.
 */
using UnityEngine;

public class Game_FriendsState : State<GameMaster>
{
	private static Game_FriendsState instance;

	public Game_FriendsState ()
	{
	}

	public static Game_FriendsState Instance ()
	{
		if (instance == null) {
			instance = new Game_FriendsState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
		Entity.ChangeUIPrefab ("Friends");
		Entity.currentState = GameMaster.CurState.Friends;
	}

	public override void Execute (GameMaster Entity)
	{
		// Reloads Friends when currentUIPrefab is null; DestroyLastUIPrefab is called on every
		// tick either way.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Friends");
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
