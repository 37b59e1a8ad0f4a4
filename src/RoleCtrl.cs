/*
 * A combat role whose behaviour is run by a StateMachine of singleton Role_* states. Start sets
 * the model texture and builds the machine, starting in Role_ComeState with Role_GloballState as
 * its global state. It then registers with EntityManager, and incoming telegrams are passed
 * straight to the machine. Attack states start animations through the attackdel delegate, poll
 * isAttackEnd, and report damage back to gameRunTimeCtrl.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleCtrl : BaseGameEntity 
{	
	public GameRunTimeCtrl gameRunTimeCtrl;
	public EntityID entityID;
	public EntityID nextAttackID;
	public Transform attackPos;
	public GameObject attackPeople;
	public int skill1DPS;
	public int skill2DPS;
	public int skill3DPS;

	public int id;
	public List<Texture2D> rolesTex;
	public GameObject role;

	public Transform effectPos;

	public int currentSkill;

	public delegate void AttackDel(int skillNum);
	public AttackDel attackdel;

	public delegate void SetHit(int hitNum);
	public SetHit setHit;

	public bool isAttackEnd;

	//武僧状态枚举
	public enum State
	{
		none = 0,
		idel,
		attack1,
		attack2,
		attack3,
		attack4,
		hit,
		death,
		come
	}
	public State currentState;
	private StateMachine<RoleCtrl> m_pStateMachine;
	
	public bool canActive = true;

	// Use this for initialization
	void Start () 
	{
		// Only null checks are made, so id must also be a valid index into rolesTex.
		if (rolesTex != null && role != null) 
		{
			role.renderer.material.mainTexture = rolesTex[id];
		}
		
		StartStateMachine();
	}
	
	// Update is called once per frame
	void Update () 
	{
		m_pStateMachine.SMUpdate();
	}

	public void StartStateMachine()
	{
		// The ID comes from entityID and is set before registering; other roles address this one
		// by (int)entityID as their nextAttackID.
		SetID((int)entityID);
		
		m_pStateMachine = new StateMachine<RoleCtrl>(this);
		
		//加载状态机
		m_pStateMachine.SetCurrentState(Role_ComeState.Instance());
		m_pStateMachine.SetGlobalStateState(Role_GloballState.Instance());
		
		EntityManager.Instance().RegisterEntity(this);
    }

    public StateMachine<RoleCtrl> GetFSM()
	{
		return m_pStateMachine;
	}
	
	public override bool HandleMessage(Telegram telegram)
	{
		return m_pStateMachine.HandleMessage(telegram);
		
	}
	
	/// <summary>
	/// Attack states poll this every Execute, and once it is true they reset it to false after
	/// moving to idle.
	/// </summary>
	public bool IsAttackEnd()
	{
		return isAttackEnd;
	}

	public void SetAttackEnd(bool AttackEndVal)
	{
		isAttackEnd = AttackEndVal;
	}

	/// <summary>
	/// Called from each attack state's Enter with 1 to 4, so attackdel must be assigned before the
	/// first attack telegram arrives.
	/// </summary>
	public void StartAttack(int num)
	{
		attackdel(num);
	}

	
	public void SetHitNum(int num)
	{
		setHit(num);
	}

	public void SendGameCtrlAttackData(int delHP)
	{
		gameRunTimeCtrl.AttackEndAndDelHP(entityID,delHP);
	}

	public void PlayDeathActive()
	{
		animation.Play("Death");
	}

	public bool IsDeathPlaying()
	{
		return animation.IsPlaying("Death");
	}

	public void PlayComeActive()
	{
		animation.Play("Come");
	}

	public bool IsComePlaying()
	{
		return animation.IsPlaying("Come");
	}

	/// <summary>
	/// Does the same thing as RoleDeath: it reports to the game controller that this entity's death
	/// has ended.
	/// </summary>
	public void EndKnife()
	{
		gameRunTimeCtrl.DeathEndMessage(entityID);
    }

	public void RoleDeath()
	{
		gameRunTimeCtrl.DeathEndMessage(entityID);
    }

	public void RoleIdle()
	{

    }

	public bool IsIdlePlaying()
	{
		return animation.IsPlaying("Idle");
	}

	public bool isRoleHitPlaying()
	{
		return animation.IsPlaying("RoleHit");
	}
}
