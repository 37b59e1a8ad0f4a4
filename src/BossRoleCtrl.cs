/*
 * Plays one boss-scene character's animations and loops Idle whenever nothing is playing. It also
 * forwards attacks to the first assigned of five attack controllers.
 */
using UnityEngine;

public class BossRoleCtrl : MonoBehaviour 
{
	public BossShowTimeCtrl bossShowTimeCtrl;
	
	public NewAttackCtrl role1;
	public NewAttackCtrl role2;
	public NewAttackCtrl role3;
	public NewAttackCtrl role4;
	public NewAttackCtrl role5;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Falls back to Idle once a non-looping clip such as Come, RoleHit or Death has ended.
		if(animation.isPlaying==false)
		{
			animation.Play("Idle");
		}
	}
	
	public void SetAttack(int skill,NewRoleCtrl curEnemy)
	{
		// Only the first non-null role, checked in order from role1 to role5, attacks; the third
		// argument is always 1.
		if(role1!=null)
		{
			role1.SetStartAttack(skill,curEnemy,1);
		}
		else if(role2!=null)
		{
			role2.SetStartAttack(skill,curEnemy,1);
		}
		else if(role3!=null)
		{
			role3.SetStartAttack(skill,curEnemy,1);
		}
		else if(role4!=null)
		{
			role4.SetStartAttack(skill,curEnemy,1);
		}
		else if(role5!=null)
		{
			role5.SetStartAttack(skill,curEnemy,1);
		}
	}
	
	//受到伤害号
	public void SetHit(int num)
	{
		// num is not used; every hit plays RoleHit.
		SetHitAnimation();
	}
	
	public void AttackOver()
	{
		
	}
	
	
	public void SetComeAnimation()
	{
		animation.Play("Come");
	}
	public void SetHitAnimation()
	{
		animation.Play("RoleHit");
	}
	public void SetIdleAnimation()
	{
		animation.Play("Idle");
	}
	
	public void SetDeathAnimation()
	{
		animation.Play("Death");
	}
}
