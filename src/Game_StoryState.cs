/*
 * GameMaster state for the Story screen: Enter loads the Story UI prefab before setting
 * CurState.Story, and OnMessage always returns false.
 */
using UnityEngine;

public class Game_StoryState : State<GameMaster>
{
	private static Game_StoryState instance;
	
	public Game_StoryState ()
	{
	}
	
	/// <summary>
	/// Builds the single shared instance on the first call and hands back the same object
	/// afterwards.
	/// </summary>
	public static Game_StoryState Instance ()
	{
		if (instance == null) {
			instance = new Game_StoryState ();
		}
		return instance;
	}
	
	public override void Enter(GameMaster Entity)
	{
		Entity.ChangeUIPrefab ("Story");
		Entity.currentState = GameMaster.CurState.Story;
	}
	
	public override void Execute(GameMaster Entity)
	{
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Story");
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
