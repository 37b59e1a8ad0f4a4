/*
 * Runs startup once, on the first StartGame to start: loads parameter 1u into PlayerDataCtrl,
 * starts the GameMaster state machine and spawns networkMsg.
 */
using UnityEngine;

public class StartGame : MonoBehaviour
{
	/// <summary>
	/// Static, so later StartGame instances see it already set and skip startup.
	/// </summary>
	private static bool isStart = false;
	public GameObject networkMsg;
	void Start ()
	{
		if (!isStart) {
			isStart=true;
			PlayerDataCtrl.Instance.parameterTemplate = DataManager.GetParameter (1u);
			GameMaster.Instance.StartStateMachine ();
			Instantiate(networkMsg, networkMsg.transform.localPosition, Quaternion.identity);
		}
	}

	void Update ()
	{
	
	}
}
