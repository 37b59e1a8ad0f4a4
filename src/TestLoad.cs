using UnityEngine;
/// <summary>
/// 内存清理test
/// </summary>
public class TestLoad : MonoBehaviour
{

	public GameObject obj;
	public bool isUnload = false;


	// Use this for initialization
	void Start()
	{
		// The prefab is loaded but never instantiated.
		obj = Resources.Load("login") as GameObject;
	}

	// Update is called once per frame
	void Update()
	{
		if (isUnload)
		{

		}
	}

}
