using UnityEngine;

public class DemoTest : MonoBehaviour
{
	enum dk
	{
		d1,
		d2,
		d3
	}
	// Use this for initialization
	dk tedk = dk.d3;
	void Start()
	{
	
		// An enum value passed as System.Enum is boxed.
		Show( tedk);
	}

	// Update is called once per frame
	void Update()
	{
	}
	public void Show(System.Enum ddd)
	{
	}


}
