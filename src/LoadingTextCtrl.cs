using UnityEngine;


using Debuger;


/// <summary>
/// Loading界面上的文字控制器
/// </summary>
public class LoadingTextCtrl : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
