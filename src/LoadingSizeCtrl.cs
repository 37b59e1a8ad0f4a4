using UnityEngine;


using Debuger;


/// <summary>
/// No behaviour; Start and Update are empty.
/// </summary>
public class LoadingSizeCtrl : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
