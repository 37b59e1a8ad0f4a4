using UnityEngine;
using System.Collections.Generic;
public class RoleShowCtrl : MonoBehaviour {

	public  List<Texture2D> roles;
	/// <summary>
	/// stage indexes roles directly, so it must be between 0 and roles.Count - 1.
	/// </summary>
	public void SetRoleDisplay (int stage) {
		renderer.material.mainTexture = roles[stage];
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
