using UnityEngine;

public class rollAwardDes : MonoBehaviour {
	
    /// <summary>
    /// Hides this description object.
    /// </summary>
    private void SetDesVis()
    {
        gameObject.SetActive(false);
    }

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
