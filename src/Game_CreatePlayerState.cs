/*
 * GameMaster state for creating a player: Enter loads the CreatePlayer UI prefab and sets
 * CurState.CreatePlayer, Execute reloads that prefab whenever currentUIPrefab is null and then
 * calls DestroyLastUIPrefab, and Exit calls DestroyLastUIPrefab.
 */
using UnityEngine;

public class Game_CreatePlayerState : State<GameMaster>
{
	private static Game_CreatePlayerState instance;

	public Game_CreatePlayerState ()
	{
	}

	/// <summary>
	/// Returns one lazily created shared instance.
	/// </summary>
	public static Game_CreatePlayerState Instance ()
	{
		if (instance == null) {
			instance = new Game_CreatePlayerState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
		Entity.ChangeUIPrefab ("CreatePlayer");
		Entity.currentState = GameMaster.CurState.CreatePlayer;
	}
	
	public override void Execute (GameMaster Entity)
	{
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("CreatePlayer");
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
