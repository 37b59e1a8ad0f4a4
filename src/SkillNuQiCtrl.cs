using System.Collections.Generic;
using UnityEngine;

public class SkillNuQiCtrl : MonoBehaviour 
{
	public List<Texture2D> pics = new List<Texture2D>();
	public enum SkillNum
	{
		Skill1,
		Skill2,
		Skill3
	}
	public SkillNum skillNum;

	public int flag;

	// Use this for initialization
	void Start () 
	{
		InvokeRepeating("ShowNextPic",0,0.2f);
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	//显示下一张图片
	public void ShowNextPic()
	{
		// Wraps to the first frame; an empty list throws on the next line.
		if(flag >= pics.Count)
		{
			flag = 0;
		}
		renderer.material.mainTexture = pics[flag];
		flag ++;
	}
}
