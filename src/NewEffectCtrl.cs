using UnityEngine;

/// <summary>
/// 一些奇怪的特效能用
/// </summary>
public class NewEffectCtrl : MonoBehaviour {


	/// <summary>
	/// Only some special persistent effects are meant to rotate. This class only stores the flag.
	/// </summary>
	public bool canRotation = false;//是否允许旋转(只让一些比较特殊的持续特效旋转)

	void Start () {
	}
	
	void Update () {

	}
}
