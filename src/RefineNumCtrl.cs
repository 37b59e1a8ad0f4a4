/*
 * Animates one digit wheel. While the target num differs from the shown currentNum, Update moves
 * toward the pos slot for tempNum. Each arrival records that digit and steps tempNum, wrapping
 * past 9 to slot 0, until the wheel lands on num.
 */
using UnityEngine;
using System.Collections.Generic;

public class RefineNumCtrl : MonoBehaviour {

	public int num;
	public int tempNum;
	public int currentNum;
	public List<Transform> pos = new List<Transform>();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (num != currentNum)
		{
			if (MoveToNum(tempNum))
			{
				tempNum++;
				if (tempNum > 9)
				{
					tempNum = 0;
					transform.position = pos[0].position;
					transform.parent = pos[0];
				}
			}
		}
	}
	
	
	public bool MoveToNum(int num)
		{
			// MoveTowards lands exactly on the target once it is within one step, which lets the
			// equality test detect arrival.
			transform.position = Vector3.MoveTowards(transform.position, pos[num].position, Time.deltaTime * 500);
			if (transform.position == pos[num].position)
			{
				currentNum = num;
				transform.parent = pos[num];
				return true;
			}
			else
			{
				return false;
			}
		}
	public void Zero()
	{
		currentNum = 0;
	}
	public void One()
	{
		currentNum = 1;
	}
	public void Two()
	{
		currentNum = 2;
	}
	public void Three()
	{
		currentNum = 3;
	}
	public void Four()
	{
		currentNum = 4;
	}
	public void Five()
	{
		currentNum = 5;
	}
	public void Six()
	{
		currentNum = 6;
	}
	public void Seven()
	{
		currentNum = 7;
	}
	public void Eight()
	{
		currentNum = 8;
	}
	public void Nine()
	{
		currentNum = 9;
	}
}
