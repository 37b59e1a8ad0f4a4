using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one skill-name prefab at this object's position, chosen by matching the prefab name. Any
/// previous one is destroyed before the new one is created.
/// </summary>
public class SkillNameCtrl : MonoBehaviour {
	
	public GameObject currentSkillName;

	public List<GameObject> names = new List<GameObject>();
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetSkillName(string name)
	{
		foreach (GameObject t in names) 
		{
			if(t.name == name)
			{
				// If several prefabs share the name, each match replaces the last, so only the
				// final one stays. A name with no match leaves the current one in place.
				DistroyCurrentSkillName();
				currentSkillName = Instantiate(t,transform.position,Quaternion.identity) as GameObject;
			}
		}
	}

	public void DistroyCurrentSkillName()
	{
		if(currentSkillName != null)
		{
			Destroy(currentSkillName);
		}
	}
}
