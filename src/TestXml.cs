using UnityEngine;
/// <summary>
/// 数据解析test
/// </summary>
public class TestXml : MonoBehaviour
{


	// Use this for initialization
	void Start()
	{
		// Table data loads across several frames as a coroutine.
		StartCoroutine(DataManager.SetData());
	}

	// Update is called once per frame
	void Update()
	{

	}
}
