/*
 * GameMaster state for the Talent screen: Enter records CurState.Talent and then loads the Talent
 * prefab; Exit calls DestroyLastUIPrefab.
 */
using UnityEngine;

public class Game_Talent : State<GameMaster>
{
	private static Game_Talent instance;
	
	public Game_Talent ()
	{
	}
	
	public static Game_Talent Instance ()
	{
		if (instance == null) {
			instance = new Game_Talent ();
		}
		return instance;
	}
	
	public override void Enter (GameMaster Entity)
	{
		Entity.currentState = GameMaster.CurState.Talent;
		Entity.ChangeUIPrefab ("Talent");
	}
	
	public override void Execute (GameMaster Entity)
	{
		// Each tick reloads Talent if currentUIPrefab is null and then unconditionally calls
		// DestroyLastUIPrefab.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Talent");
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
