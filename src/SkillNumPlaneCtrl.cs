using System.Collections.Generic;
using UnityEngine;

public class SkillNumPlaneCtrl : MonoBehaviour 
{
	public List<Texture2D> nums = new List<Texture2D>();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The first texture with a matching name is shown; ballName is unused here.
	/// </summary>
	public void ShowNum(string name,string ballName)
	{
        foreach (Texture2D t in nums) 
		{
            if (t.name == name)
			{
				renderer.material.mainTexture = t;
				animation.Play();
				return;
			}
		}
    }
}
