using UnityEngine;

public class EquipShowStar : MonoBehaviour {
	
	public GameObject[] stars ;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public  void ShowStar(int num){
		for (int i= 0; i<stars.Length; i++) {
			stars[i].SetActive(false);
			
		}
		
		// num is not clamped: a value above stars.Length throws, and zero or a negative value
		// leaves every star hidden.
		for (int i = 0; i<num; i++) {
			stars[i].SetActive(true);
		}
	}
}
