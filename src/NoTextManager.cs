/*
 * Lazily created singleton, kept across scene loads, that collects strings delivered by an
 * ExcelManager into a list.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 错误文本解析
/// </summary>
public class NoTextManager : MonoBehaviour
{
	private static NoTextManager instance;

	public static NoTextManager Instance
	{
		get
		{
			if (instance == null)
			{
				var obj = Object.Instantiate(Resources.Load("NoTextManager")) as GameObject;
				obj.name = "NoTextManager";
				instance = obj.GetComponent<NoTextManager>();
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}

	public ExcelManager excelManager;
	public List<string> Texts = new List<string>();

	// Use this for initialization
	void Start()
	{

		if (excelManager != null)
		{
			Texts.Clear();
			// Start clears the list and installs AddString as the callback, so strings arrive only
			// when excelManager is assigned. The index argument is ignored and strings are
			// appended in arrival order.
			excelManager.addString = AddString;

		}
	}
	public void AddString(int index, string str)
	{
		Texts.Add(str);
	}
	// Update is called once per frame
	void Update()
	{

	}
}
