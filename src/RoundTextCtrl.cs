/*
 * SetRoundNum shows a round number of up to two digits by cloning digit prefabs, which are found
 * by name in numbers. For example, 27 gives 7 at gewei and 2 at shiwei, while 7 shows only the 7.
 * Each call replaces the stored references, and OnDestroy destroys only the last pair created.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoundTextCtrl : MonoBehaviour {

	public Transform gewei;
	public Transform shiwei;

	private GameObject geNum;
	private GameObject shiNum;

	public List<GameObject> numbers = new List<GameObject>();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDestroy()
	{
		if(geNum != null)
		{
			Destroy(geNum);
		}
		if(shiNum != null)
		{
			Destroy(shiNum);
		}
	}

	public void SetRoundNum(int num)
	{
		int ge = num % 10;
		// Digits above the tens are dropped, so 105 gives a tens digit of 0 and shows only the 5.
		int shi = num / 10 % 10;
		
		foreach (GameObject t in numbers) 
		{
			if(t.name == ge.ToString())
			{
				geNum = Instantiate(t,gewei.position,Quaternion.identity) as GameObject;
			}
			if(shi != 0)
			{
				if(t.name == shi.ToString())
				{
					shiNum = Instantiate(t,shiwei.position,Quaternion.identity) as GameObject;
				}
			}
		}
	}

}
