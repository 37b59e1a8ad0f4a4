/*
 * Shows combat overlay sprites by switching renderers on and off rather than creating objects.
 * Start fills four lookup tables keyed by display value, and the Show methods index them, so a key
 * that is not present throws KeyNotFoundException. tempBeishuObj and tempSkillObj remember the
 * sprites currently shown, so each Show call hides the previous ones before showing new ones.
 * HideChild clears either the label group or the combo number, depending on isComb.
 */
using UnityEngine;
using System.Collections.Generic;

public class CombAndXCtrl : MonoBehaviour {

	public GameObject objB;
	public GameObject objS;
	public GameObject objP;
	public GameObject beishu1;
	public GameObject beishu2;
	public GameObject beishu5;
	public GameObject skill1;
	public GameObject skill2;
	public GameObject skill3;
	public GameObject nuqi1;
	public GameObject nuqi2;
	public GameObject nuqi3;
	public GameObject blood1;
	public GameObject blood2;
	public GameObject blood3;

	/// <summary>
	/// Multiplier keys are only 1, 2 and 5; ShowNum(3, 1) would throw, while the other three tables
	/// accept 1 to 3.
	/// </summary>
	public Dictionary<int, GameObject> beishuList = new Dictionary<int, GameObject>();
	public Dictionary<int, GameObject> skillList = new Dictionary<int, GameObject>();
	public Dictionary<int, GameObject> nuqiList = new Dictionary<int, GameObject>();
	public Dictionary<int, GameObject> bloodList = new Dictionary<int, GameObject>();

	public bool isComb;
	public NumCtrl numCtrl;

	private GameObject tempBeishuObj;
	private GameObject tempSkillObj;

	// Use this for initialization
	void Start () {
		beishuList.Add (1, beishu1);
		beishuList.Add (2, beishu2);
		beishuList.Add (5, beishu5);

		skillList.Add (1, skill1);
		skillList.Add (2, skill2);
		skillList.Add (3, skill3);

		nuqiList.Add (1, nuqi1);
		nuqiList.Add (2, nuqi2);
		nuqiList.Add (3, nuqi3);

		bloodList.Add (1, blood1);
		bloodList.Add (2, blood2);
		bloodList.Add (3, blood3);

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void HideChild()
	{
		// In non-combo mode, hides the labels and the remembered sprites and forgets them. In
		// combo mode, only objB and the number are hidden, and the remembered references are kept.
		if (!isComb) {
			objB.renderer.enabled = false;
			objS.renderer.enabled = false;
			objP.renderer.enabled = false;
			if (tempBeishuObj != null) {
				tempBeishuObj.renderer.enabled = false;
				tempBeishuObj = null;
			}
			if (tempSkillObj != null) {
				tempSkillObj.renderer.enabled = false;
				tempSkillObj = null;
			}
		} else {
			objB.renderer.enabled = false;
			numCtrl.renderer.enabled = false;
		}
	}

	public void ShowNum(int beishu, int skill)
	{
		// A zero in either argument leaves the previous display as it was.
		if (beishu == 0 || skill == 0) {
			return;
		}
		if (tempBeishuObj != null) {
			objB.renderer.enabled = false;
			tempBeishuObj.renderer.enabled = false;
		}

		if (tempSkillObj != null) {
			objS.renderer.enabled = false;
			tempSkillObj.renderer.enabled = false;
		}

		tempBeishuObj = beishuList [beishu];
		tempSkillObj = skillList [skill];
		objB.renderer.enabled = true;
		objS.renderer.enabled = true;
		tempBeishuObj.renderer.enabled = true;
		tempSkillObj.renderer.enabled = true;

	}

	public void ShowBlood(int bloodType, int skill)
	{
		if (bloodType == 0 || skill == 0) {
			return;
		}
		// The blood sprite reuses the tempBeishuObj slot so that later calls hide it; objB is
		// neither shown nor hidden here.
		if (tempBeishuObj != null) {
			tempBeishuObj.renderer.enabled = false;
		}
		
		if (tempSkillObj != null) {
			objS.renderer.enabled = false;
			tempSkillObj.renderer.enabled = false;
		}
		
		tempBeishuObj = bloodList [bloodType];
		tempSkillObj = skillList [skill];
		objS.renderer.enabled = true;
		tempBeishuObj.renderer.enabled = true;
		tempSkillObj.renderer.enabled = true;
		
	}

	public void ShowNuqi(int nuqi)
	{
		if (nuqi == 0) {
			return;
		}

		// Only objP and the rage sprite end up visible; the skill sprite is hidden, but
		// tempSkillObj still refers to it.
		if (tempBeishuObj != null) {
			objP.renderer.enabled = false;
			tempBeishuObj.renderer.enabled = false;
		}
		
		if (tempSkillObj != null) {
			objS.renderer.enabled = false;
			tempSkillObj.renderer.enabled = false;
		}

		tempBeishuObj = nuqiList [nuqi];
		objP.renderer.enabled = true;
		tempBeishuObj.renderer.enabled = true;
		
	}

	public void ShowComb(int num)
	{
		// Shifts the number left to make room for two digits: 9 is placed at x = -85, while 12 is
		// placed at x = -108.
		if (num < 10) {
			numCtrl.transform.localPosition = new Vector3(-85, numCtrl.transform.localPosition.y, numCtrl.transform.localPosition.z);
		} else {
			numCtrl.transform.localPosition = new Vector3(-108, numCtrl.transform.localPosition.y, numCtrl.transform.localPosition.z);
		}
		objB.renderer.enabled = true;
		// The text must be set before ShowText so that the new value is rendered.
		numCtrl.num = "" + num;
		numCtrl.renderer.enabled = true;
		numCtrl.ShowText();
	}

}
