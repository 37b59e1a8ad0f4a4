/*
 * GameMaster state for the main menu: Enter sets CurState.MainMenu and loads the MainMenu prefab,
 * while Exit calls DestroyLastUIPrefab when the machine leaves this state.
 */
using UnityEngine;

public class Game_MainMenuState : State<GameMaster>
{
	private static Game_MainMenuState instance;

	public Game_MainMenuState ()
	{
	}

	public static Game_MainMenuState Instance ()
	{
		if (instance == null) {
			instance = new Game_MainMenuState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
		Entity.currentState = GameMaster.CurState.MainMenu;
		Entity.ChangeUIPrefab ("MainMenu");
	}
	
	public override void Execute (GameMaster Entity)
	{
		// A null currentUIPrefab makes the tick load MainMenu again before DestroyLastUIPrefab.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("MainMenu");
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
