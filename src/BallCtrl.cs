using UnityEngine;

public class BallCtrl : MonoBehaviour 
{
	public bool isTouch=true;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
