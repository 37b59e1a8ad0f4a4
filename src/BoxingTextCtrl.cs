using UnityEngine;
/// <summary>
/// 句末添加音效控制
/// </summary>
public class BoxingTextCtrl : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
}
