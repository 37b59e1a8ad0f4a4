/*
 * GameMaster state for the Challenge screen: Enter loads the Challenge UI prefab and then records
 * CurState.Challenge, while Exit calls DestroyLastUIPrefab on the way out.
 */
using UnityEngine;

public class Game_ChallengeState : State<GameMaster>
{
	private static Game_ChallengeState instance;
	
	public Game_ChallengeState ()
	{
	}
	
	public static Game_ChallengeState Instance ()
	{
		if (instance == null) {
			instance = new Game_ChallengeState ();
		}
		return instance;
	}
	
	public override void Enter (GameMaster Entity)
	{
		Entity.ChangeUIPrefab ("Challenge");
		Entity.currentState = GameMaster.CurState.Challenge;
	}
	
	public override void Execute (GameMaster Entity)
	{
		// A null currentUIPrefab during a tick makes the state load Challenge again before
		// DestroyLastUIPrefab runs.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Challenge");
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
