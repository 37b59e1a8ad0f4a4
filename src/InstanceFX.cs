/*
 * Repeatedly spawns TestFXObject, waiting one FXAnimation clip length between copies, for as long
 * as the coroutine runs.
 */
using UnityEngine;
using System.Collections;

public class InstanceFX : MonoBehaviour
{
	
	public Animation 	FXAnimation;
	public GameObject 	TestFXObject;

	IEnumerator Start()
	{
		while(true)
		{
			GameObject.Instantiate(TestFXObject);
			yield return new WaitForSeconds(FXAnimation.clip.length);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
