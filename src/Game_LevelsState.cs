/*
 * GameMaster state for the Levels screen: Enter sets CurState.Levels and loads the Levels UI
 * prefab; Execute reloads it whenever currentUIPrefab is null and calls DestroyLastUIPrefab each
 * tick, and Exit calls DestroyLastUIPrefab.
 */
using UnityEngine;

public class Game_LevelsState : State<GameMaster>
{
	private static Game_LevelsState instance;

	public Game_LevelsState ()
	{
	}

	/// <summary>
	/// Lazily created shared instance.
	/// </summary>
	public static Game_LevelsState Instance ()
	{
		if (instance == null) {
			instance = new Game_LevelsState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
		Entity.currentState = GameMaster.CurState.Levels;
		Entity.ChangeUIPrefab ("Levels");
	}
	
	public override void Execute (GameMaster Entity)
	{
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Levels");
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
