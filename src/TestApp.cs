using UnityEngine;

public class TestApp : MonoBehaviour
{

	public TextMesh text;


	// Use this for initialization
	void Start()
	{
		// Shows the language string on screen.
		text.text = AppMain.Instance.GetLanguage();
	}

	// Update is called once per frame
	void Update()
	{

	}
}
