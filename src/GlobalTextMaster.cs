/*
 * Lazily creates one persistent text display from a prefab and shows strings on its TextMesh,
 * optionally playing the attached animation.
 */
using UnityEngine;
using System.Collections;

public class GlobalTextMaster : MonoBehaviour
{
	private static GlobalTextMaster instance;

	public TextMesh textShower;

	public static GlobalTextMaster Instance
	{
		get
		{

			if (instance == null)
			{
				// Built on first access from the Resources prefab of the same name and kept across
				// scene loads, so later calls reuse this one object.
				var obj = Object.Instantiate(Resources.Load("GlobalTextMaster")) as GameObject;
				obj.name = "GlobalTextMaster";
				instance = obj.GetComponent<GlobalTextMaster>();
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}

	public void ShowText(string str, bool isAct)
	{
		textShower.text = str;
		textShower.renderer.enabled = true;
		if (isAct)
			textShower.animation.Play();
	}

	IEnumerator HideText()
	{
		yield return new WaitForSeconds(3f);
		textShower.text = string.Empty;
		textShower.gameObject.SetActive(false);
	}
}
