/*
 * Loads the scene named in SceneName asynchronously, once, one second after start.
 */
using UnityEngine;

public class GoToLevel : MonoBehaviour {
	public string SceneName;

	void Start () {
	
		// Goto cancels its own repeat, so only the first call after one second runs.
		InvokeRepeating("Goto",1f,3f);
	
	}
	
	void Update () {
	
	}

	void Goto()
	{
		Application.LoadLevelAsync(SceneName);
		CancelInvoke("Goto");
	}
}
