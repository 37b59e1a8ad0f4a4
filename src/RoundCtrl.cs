/*
 * Shows a round number with pre-built digit objects: ShowNumber sets the animator's "come" flag
 * and enables one child per digit list by index, hiding the rest.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoundCtrl : MonoBehaviour {

    public Animator animator;

    public GameObject geObj;
    public GameObject shiObj;

    public List<GameObject> ge = new List<GameObject>();
    public List<GameObject> shi = new List<GameObject>();

    /// <summary>
    /// Set true by ShowNumber; nothing in this class sets it back to false.
    /// </summary>
    public bool isCome;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Above 9, ge shows units and shi tens: 23 gives ge[3] and shi[2]. Up to 9, geObj is hidden
    /// and shi shows the digit, e.g. 7 gives shi[7]. A digit with no matching index leaves that
    /// list all hidden, as with tens of 10 or more.
    /// </summary>
    public void ShowNumber(int num)
    {
        isCome = true;
        animator.SetBool("come", true);
        if(num > 9)
        {
            geObj.SetActive(true);
            shiObj.SetActive(true);
            int _ge = num % 10;
            int _shi = num / 10;
            for (int i = 0; i < ge.Count;i++ )
            {
                if(_ge == i)
                {
                    ge[i].SetActive(true);
                }
                else
                {
                    ge[i].SetActive(false);
                }
            }
            for (int i = 0; i < shi.Count; i++)
            {
                if (_shi == i)
                {
                    shi[i].SetActive(true);
                }
                else
                {
                    shi[i].SetActive(false);
                }
            }
        }
        else
        {
            geObj.SetActive(false);
            shiObj.SetActive(true);
            for (int i = 0; i < shi.Count; i++)
            {
                if (num == i)
                {
                    shi[i].SetActive(true);
                }
                else
                {
                    shi[i].SetActive(false);
                }
            }
        }
    }
}
