using UnityEngine;

public class BallLightCtrl : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	 void FixedUpdate()
	{
		// Resets the rotation every physics step, so the light stays upright while the ball spins.
		transform.rotation=Quaternion.identity;
	}
}
