using UnityEngine;

public class TestFont : MonoBehaviour
{
	public string[] strs;
	public string str1 = "123456";
	public string str2 = "456123";
	// Use this for initialization
	void Start()
	{
		strs = new string[2];
		strs[0] = str1;
		strs[1] = str2;
		string str = TextManager.Instance.GetString(1);
		// The second lookup fills text 26 with two arguments and replaces the first result.
		str = TextManager.Instance.GetString(26, strs, 2);
	}

	// Update is called once per frame
	void Update()
	{

	}
}
