/*
 * GameMaster state for the Skill screen: Enter loads the Skill UI prefab and then records
 * CurState.Skill, and Exit calls DestroyLastUIPrefab.
 */
using UnityEngine;

public class Game_SkillState : State<GameMaster>
{
	private static Game_SkillState instance;

	public Game_SkillState ()
	{
	}

	public static Game_SkillState Instance ()
	{
		if (instance == null) {
			instance = new Game_SkillState ();
		}
		return instance;
	}

	public override void Enter (GameMaster Entity)
	{
		Entity.ChangeUIPrefab ("Skill");
		Entity.currentState = GameMaster.CurState.Skill;
	}

	public override void Execute (GameMaster Entity)
	{
		// On each tick a null currentUIPrefab triggers a reload of Skill; DestroyLastUIPrefab is
		// called either way.
		if (Entity.currentUIPrefab == null) {
			Entity.ChangeUIPrefab ("Skill");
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
