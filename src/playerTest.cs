/*
 * Debug keyboard shortcuts for the game's state machine: releasing A, S, D, F, G, H, J, K, L, Q,
 * W, E or R switches GameMaster's FSM to the matching state singleton. The else-if chain acts on
 * at most one key per frame, with keys earlier in the chain taking precedence.
 */
using UnityEngine;

public class PlayerTest : MonoBehaviour
{
	private bool isStart = true;
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		// GetKeyUp is true only on the frame a key is released, so holding a key does not repeat
		// the state change.
		if (Input.GetKeyUp(KeyCode.A))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_LoginState.Instance());
		}
		else if (Input.GetKeyUp(KeyCode.S))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_CreatePlayerState.Instance());
		}

		else if (Input.GetKeyUp(KeyCode.D))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_MainMenuState.Instance());
		}

		else if (Input.GetKeyUp(KeyCode.F))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
		}

		else if (Input.GetKeyUp(KeyCode.G))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_PlunderState.Instance());
		}
		else if (Input.GetKeyUp(KeyCode.H))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_ChallengeState.Instance());
		}
		else if (Input.GetKeyUp(KeyCode.J))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_StoreState.Instance());
		}
		else if (Input.GetKeyUp(KeyCode.K))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_ActivityState.Instance());
		}
		else if (Input.GetKeyUp(KeyCode.L))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_SkillState.Instance());
		}
		else if (Input.GetKeyUp(KeyCode.Q))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_FriendsState.Instance());
		}
		else if (Input.GetKeyUp(KeyCode.W))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_AdvanceState.Instance());
		}
		else if (Input.GetKeyUp(KeyCode.E))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_MessageState.Instance());
		}
		else if (Input.GetKeyUp(KeyCode.R))
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_FightState.Instance());
		}
	}
}
