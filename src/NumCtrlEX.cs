using UnityEngine;

public class NumCtrlEX : MonoBehaviour {

	public GameObject exThing;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Bounds pBounds = renderer.bounds;
		Bounds cBounds = exThing.renderer.bounds;
		exThing.transform.position = new Vector3(pBounds.max.x + cBounds.size.x/2,
												  pBounds.center.y,
												  exThing.transform.position.z);
	}
}
