/*
 * Loads the scene level1 asynchronously, once, one second after start.
 */
using UnityEngine;

public class GoToLevel1 : MonoBehaviour {
	
	void Start () {
		
		InvokeRepeating("Goto",1f,3f);
		
	}
	
	void Update () {
		
	}
	
	void Goto()
	{
		Application.LoadLevelAsync("level1");
		CancelInvoke("Goto");
	}
}
