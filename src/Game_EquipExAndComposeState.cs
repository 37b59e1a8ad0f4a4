/*
 * GameMaster state for the EquipExAndCompose screen: Enter sets CurState.EquipExAndCompose and
 * loads the prefab of the same name, Execute reloads it whenever currentUIPrefab is null and calls
 * DestroyLastUIPrefab each tick, and Exit calls DestroyLastUIPrefab.
 */
using UnityEngine;

public class Game_EquipExAndComposeState : State<GameMaster>
{
	private static Game_EquipExAndComposeState instance;
	
	public Game_EquipExAndComposeState ()
	{
	}
	
	/// <summary>
	/// Creates the shared instance on first use and returns it.
	/// </summary>
	public static Game_EquipExAndComposeState Instance ()
	{
		if (instance == null) {
			instance = new Game_EquipExAndComposeState ();
		}
		return instance;
	}
	
	public override void Enter (GameMaster Entity)
	{
		Entity.currentState = GameMaster.CurState.EquipExAndCompose;
		Entity.ChangeUIPrefab ("EquipExAndCompose");
	}
	
	public override void Execute (GameMaster Entity)
	{
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("EquipExAndCompose");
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
