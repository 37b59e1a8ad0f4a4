/*
 * Plays a looping boss show: a random role enters, gets hit, dies and is replaced by another. Each
 * action sets a flag, and Update waits for that flag's animation to finish before moving on,
 * checking flag1 to flag4 in that order so only one step advances per frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossShowTimeCtrl : MonoBehaviour 
{
	
	public List<GameObject> roles=new List<GameObject>();
	public BossRoleCtrl currentRole;
	
	public BossRoleCtrl boss;
	
	public int skillNum;
	
	bool flag1=false;
	bool flag2=false;
	bool flag3=false;
	bool flag4=false;
	// Use this for initialization
	void Start () 
	{
		RandOneRole();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(flag1==true)
		{
			//random role
			if(currentRole.animation.IsPlaying("Come")==false)
			{
				flag1=false;
				RandOneSkill();
			}
		}
		else if(flag2==true)
		{
			//boss hit
			if(boss.animation.IsPlaying("RoleHit")==false)
			{
				flag2=false;
				BossStartSkill();
			}
		}
		else if(flag3==true)
		{
			//role hit
			if(currentRole.animation.IsPlaying("RoleHit")==false)
			{
				flag3=false;
				RoleDeath();
			}
		}
		else if(flag4==true)
		{
			//role death
			if(currentRole.animation.IsPlaying("Death")==false)
			{
				flag4=false;
				RandOneRole();
			}
		}
	}
	
	public void RandOneRole()
	{
		
		// Integer Range excludes the upper bound, giving indices 0–4, so roles needs at least five
		// entries.
		int index=Random.Range(0,5);
		if(currentRole!=null)
		{
			currentRole.gameObject.SetActive(false);
		}
		roles[index].SetActive(true);
		currentRole=roles[index].GetComponent<BossRoleCtrl>();
		currentRole.SetComeAnimation();
		flag1=true;
	}
	public void RandOneSkill()
	{
		// Yields 1, 2 or 3.
		skillNum=Random.Range(1,4);
	}
	
	public void BossGetHit(int num)
	{
		boss.SetHit(num);
		flag2=true;
	}
	
	//开始敌方技能
	public void BossStartSkill()
	{
	}
	public void RoleGetHit(int num)
	{
		currentRole.SetHit(num);
		flag3=true;
	}
	
	public void RoleDeath()
	{
		currentRole.SetDeathAnimation();
		flag4=true;
	}
}
