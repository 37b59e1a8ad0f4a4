/*
 * Runs one role's attacks and hit reactions in a combat scene. Skill templates passed to SetData
 * are built into AttackBase entries. Each entry has pre, attack and hit effects anchored to
 * transforms in realEffectPos. Init hooks SetStartAttack and SetHit into the role controller's
 * delegates, and hooks the animation event callbacks too, so attacks are started from outside.
 * StartAttack does three things: it starts coroutines that wait for delays or animation events
 * before spawning effects, it schedules SendHits, EndAttack and CameraMove with InvokeRepeating,
 * and it lets Update step one of four per-frame movement and animation state machines. All of this
 * shares a single set of fields (curSkillNum, eventNum, enemy, tempPreEffect, tempAtkEffect), so
 * starting a new attack overwrites the tracking of the previous one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NewAttackCtrl : MonoBehaviour 
{
	public Animator animator;
	public AnimationStateEventCtrl animationStateEventCtrl;
	private RoleSoundCtrl soundCtrl;
	private SkillsEffectCtrl skillsEffectCtrl;
	private NewRoleCtrl roleCtrl;
	/// <summary>
	/// Built attacks, indexed by curSkillNum. Outside demo mode StartAttack clears this list and
	/// rebuilds it from datas in the same order.
	/// </summary>
	public List<AttackBase> attacks = new List<AttackBase>();
	/// <summary>
	/// Effect anchors: 0–2 are this role's body, feet and attack points, 3–5 the current enemy's,
	/// and any later entries are this role's extra effectPos transforms. Template position fields
	/// are indices into this list.
	/// </summary>
	public List<Transform> realEffectPos = new List<Transform>();
	/// <summary>
	/// Raw skill templates. They become attacks only when StartAttack rebuilds the list.
	/// </summary>
	private List<SkillTemplate> datas = new List<SkillTemplate>();


	public bool isDemo;
	/// <summary>
	/// Step of the StartAttack1–4 state machines. Every finished or aborted sequence sets it back
	/// to part1 for the next attack.
	/// </summary>
	private enum AttackPart
	{
		part1 = 0,
		part2 = 1,
		part3 = 2,
		part4 = 3
	}
	private AttackPart attackPart;

	/// <summary>
	/// Two-frame hit reaction: the first frame turns GetHit on and the second turns it off.
	/// </summary>
	private enum HitPart
	{
		part1 = 0,
		part2 = 1
	}
	private HitPart hitPart;

	/// <summary>
	/// Home position, captured in Init from roleCtrl.inPoint. Attack snaps the role here before it
	/// starts, and moving attacks return here afterwards.
	/// </summary>
	private Vector3 startPos;
	/// <summary>
	/// Approach point. It is computed once per moving attack, when isSetTargetPos is true.
	/// </summary>
	private Vector3 targetPos;

	/// <summary>
	/// Set by the Attack coroutine according to the attack way. Update runs only the first true
	/// flag, in order 1 to 4, and each state machine clears its own flag when it ends.
	/// </summary>
	private bool isStartAttack1;
	private bool isStartAttack2;
	private bool isStartAttack3;
	private bool isStartAttack4;

	public GameObject tempPreEffect;
	public GameObject tempAtkEffect;

	/// <summary>
	/// Zero when an attack starts, then 1 or 2 after the matching animation event. Event-started
	/// effects wait for their own eventNum, and StartAttack1–4 treat any nonzero value as the event
	/// having fired.
	/// </summary>
	private int eventNum = 0;

	private bool effectTimeMsg;
	private bool ActiveTimeMsg;

	/// <summary>
	/// Hits still to deliver for the current attack. SendHits counts this down, while flagHitNum
	/// keeps the starting count so the first hit can be recognised.
	/// </summary>
	private int hitNum;

	/// <summary>
	/// Zero-based index of the current attack. It stays -1 until the first SetStartAttack.
	/// </summary>
	private int curSkillNum = -1;
	private NewRoleCtrl enemy;
	/// <summary>
	/// Target mode passed by the caller. The value 3 splits damage with the enemy's friend and
	/// anchors enemy-slot effects on enemy.midPoint. A change of this value forces a rebuild in
	/// StartAttack.
	/// </summary>
	private int targetNum = 0;
	/// <summary>
	/// Hit-effect anchor on the enemy's friend. SetAttackData sets it only when targetNum is 3.
	/// </summary>
	private Transform tempHitPos;

	/// <summary>
	/// When true, SendHits shows the hit effect only on the first hit of an attack instead of on
	/// every hit.
	/// </summary>
	public bool isHitAgain = false;
	private bool isHit;

	/// <summary>
	/// Requests that StartAttack3 or StartAttack4 recompute targetPos on their next frame.
	/// </summary>
	private bool isSetTargetPos;

	private int flagHitNum;



	void Start () 
	{
		Init ();
	}

	/// <summary>
	/// The attack state machines are mutually exclusive through else-if, but the hit reaction runs
	/// alongside whichever one is active.
	/// </summary>
	void Update () 
	{
		if (isStartAttack1) 
		{
			StartAttack1 ();
		} 
		else if (isStartAttack2) 
		{
			StartAttack2 ();
		} 
		else if (isStartAttack3) 
		{
			StartAttack3 ();
		} 
		else if (isStartAttack4) 
		{
			StartAttack4 ();
		}
		if (isHit) 
		{
			StartHit ();
		}
	}
	/// <summary>
	/// Clears the delegate so roleCtrl no longer calls SetStartAttack on a destroyed component.
	/// </summary>
	void OnDestroy()
	{
		if (roleCtrl != null) 
		{
			roleCtrl.attackdel = null;
		}
	}
	/// <summary>
	/// roleCtrl must be fetched before its delegates and points are read. Slots 0–2 are appended
	/// the first time and overwritten on later calls, so repeated Init keeps the list layout
	/// stable.
	/// </summary>
	public void Init()
	{
		soundCtrl = gameObject.GetComponent<RoleSoundCtrl> ();
		animationStateEventCtrl.attackOne = AttackOneDoingDelegate;
		animationStateEventCtrl.attackTwo=AttackTwoDoingDelegate;
		roleCtrl = gameObject.GetComponent<NewRoleCtrl> ();
		skillsEffectCtrl = gameObject.GetComponent<SkillsEffectCtrl> ();
		roleCtrl.attackdel = SetStartAttack;
		roleCtrl.getHit = SetHit;
		startPos = roleCtrl.inPoint.position;
		if (realEffectPos.Count < 3) 
		{
			realEffectPos.Add (roleCtrl.bodyPos);
			realEffectPos.Add (roleCtrl.feetPos);
			realEffectPos.Add (roleCtrl.attackPos);
		} 
		else
		{
			realEffectPos [0] = roleCtrl.bodyPos;
			realEffectPos [1] = roleCtrl.feetPos;
			realEffectPos [2] = roleCtrl.attackPos;
		}
	}
	/// <summary>
	/// Templates are only stored here. Outside demo mode they are turned into attacks the next time
	/// StartAttack rebuilds.
	/// </summary>
	public void SetData(SkillTemplate skillData)
	{
		datas.Add (skillData);
	}
	public void ClearData()
	{
		datas.Clear ();
	}
	/// <summary>
	/// Builds one AttackBase with its effects in fixed order: pre at [0], attack at [1], hit at
	/// [2]. Other methods index effects by these positions. Position fields must be valid indices
	/// into realEffectPos, so values 3 and above need the enemy slots that StartAttack adds.
	/// </summary>
	public void SetAttackData(SkillTemplate skillData)
	{
		roleCtrl = gameObject.GetComponent<NewRoleCtrl> ();
		AttackBase atkBase = new AttackBase ();
		atkBase.id = (int)skillData.ID;
		atkBase.attackName = skillData.AttackName;
		atkBase.attackWays = (AttackBase.AttackWays)skillData.Attackways;
		atkBase.needEventCount = skillData.NeedEventCount;
		atkBase.delayStart = skillData.DelayStart;
		atkBase.moveSpeed = (int)skillData.MoveSpeed;
		atkBase.backSpeed = (int)skillData.BackSpeed;
		atkBase.delayHit = skillData.DelayHit;
		atkBase.repeatHit = skillData.RepeatHit;
		atkBase.hitNum = skillData.HitNum;
		atkBase.camMoveNum = skillData.CamMoveNum;
		atkBase.delayCameraMove = skillData.DelayCameraMove;
		atkBase.delayEndAttack = skillData.DelayEndAttack;

		AttackEffectBase preEffect = new AttackEffectBase ();
		preEffect.effectName = AttackEffectBase.EffectName.Pre;
		preEffect.effectPostion = realEffectPos [(int)skillData.pre_EffectPostion];
		preEffect.startWay = (AttackEffectBase.StartWays)skillData.pre_StartWay;
		preEffect.delayEffect = skillData.pre_DelayEffect;
		preEffect.eventNum = (int)skillData.pre_EventNum;
		if (skillData.pre_ISMove == 1) 
		{
			preEffect.isMove = true;
		} 
		else 
		{
			preEffect.isMove = false;
		}
		preEffect.targetPostion = realEffectPos [(int)skillData.pre_TargetPostion];
		if (skillData.pre_IsForwardTarget == 1) 
		{
			preEffect.isForwardTarget = true;
		}
		else 
		{
			preEffect.isForwardTarget = false;
		}
		preEffect.moveSpeed = (int)skillData.pre_MoveSpeed;
		atkBase.effects.Add (preEffect);

		AttackEffectBase atkEffect = new AttackEffectBase ();
		atkEffect.effectName = AttackEffectBase.EffectName.Atk;
		// With targetNum 3 and a non-moving attack effect, enemy slots 3, 4 and 5 are replaced by
		// enemy.midPoint. For example, atk_EffectPostion 4 anchors at midPoint rather than at the
		// enemy's feet.
		if (targetNum == 3 && skillData.atk_ISMove != 1) 
		{
			if (skillData.atk_EffectPostion == 3 || skillData.atk_EffectPostion == 4 || skillData.atk_EffectPostion == 5) 
			{
				atkEffect.effectPostion = enemy.midPoint;
			}
			else 
			{
				atkEffect.effectPostion = realEffectPos [(int)skillData.atk_EffectPostion];
			}
		}
		else 
		{
			atkEffect.effectPostion = realEffectPos [(int)skillData.atk_EffectPostion];
		}
		atkEffect.startWay = (AttackEffectBase.StartWays)skillData.atk_StartWay;
		atkEffect.delayEffect = skillData.atk_DelayEffect;
		atkEffect.eventNum = (int)skillData.atk_EventNum; 
		if (skillData.atk_ISMove == 1) 
		{
			atkEffect.isMove = true;
		} 
		else 
		{
			atkEffect.isMove = false;
		}
		// The aim-point swap to midPoint applies whenever targetNum is 3, whether or not the
		// effect moves.
		if (targetNum == 3) 
		{
			if (skillData.atk_TargetPostion == 3 || skillData.atk_TargetPostion == 4 || skillData.atk_TargetPostion == 5)
			{
				atkEffect.targetPostion = enemy.midPoint;
			}
			else 
			{
				atkEffect.targetPostion = realEffectPos [(int)skillData.atk_TargetPostion];
			}
		} 
		else 
		{
			atkEffect.targetPostion = realEffectPos [(int)skillData.atk_TargetPostion];
		}
		if (skillData.atk_IsForwardTarget == 1) 
		{
			atkEffect.isForwardTarget = true;
		} 
		else 
		{
			atkEffect.isForwardTarget = false;
		}
		atkEffect.moveSpeed = (int)skillData.atk_MoveSpeed;
		atkBase.effects.Add (atkEffect);

		AttackEffectBase hitEffect = new AttackEffectBase ();
		hitEffect.effectName = AttackEffectBase.EffectName.Hit;
		hitEffect.effectPostion = realEffectPos [(int)skillData.hit_EffectPostion];
		atkBase.effects.Add (hitEffect);

		// tempHitPos is set only when the friend exists, has come in and is not this role. A hit
		// position other than 3–5 leaves it unchanged.
		if (targetNum == 3) 
		{
			if (enemy.friend != null && enemy.friend.isCome && enemy.friend != roleCtrl) 
			{
				if (skillData.hit_EffectPostion == 3) 
				{
					tempHitPos = enemy.friend.bodyPos;
				} 
				else if (skillData.hit_EffectPostion == 4) 
				{
					tempHitPos = enemy.friend.feetPos;
				} 
				else if (skillData.hit_EffectPostion == 5) 
				{
					tempHitPos = enemy.friend.attackPos;
				}
			}
		}

		attacks.Add (atkBase);
	}
	/// <summary>
	/// Animation events carry the role id in intParameter. Only events for this role that arrive
	/// while it is attacking advance eventNum.
	/// </summary>
	public void AttackOneDoingDelegate(AnimationEvent msg)
	{
		if (roleCtrl.id == msg.intParameter && roleCtrl.isAttacking == true) 
		{
			eventNum = 1;
		}
	}
	public void AttackTwoDoingDelegate(AnimationEvent msg)
	{
		if (roleCtrl.id == msg.intParameter && roleCtrl.isAttacking == true)
		{
			eventNum = 2;
		}
	}
	public void SetStartAttack(int skillNum,NewRoleCtrl curEnemy,int target)
	{
		// skillNum is 1-based; index 0 is the first built attack. Numbers beyond the built attacks,
		// and outside demo mode also beyond the loaded skill data, are ignored and no attack starts.
		curSkillNum = skillNum - 1;
		if (curSkillNum >= attacks.Count && (isDemo || curSkillNum >= datas.Count))
		{
			return;
		}
		roleCtrl.isAttacking = true;
		eventNum = 0;
		StartAttack (curSkillNum,curEnemy,target);
	}

	/// <summary>
	/// Only raises the flag; Update plays the reaction over the next two frames.
	/// </summary>
	public void SetHit()
	{
		isHit = true;
	}

	/// <summary>
	/// Outside demo mode, anchors and attacks are rebuilt when a new enemy arrives, or whenever
	/// target changes. Because &amp;&amp; binds tighter than ||, a change of target mode alone
	/// triggers the rebuild even without the enemy and template conditions.
	/// </summary>
	public void StartAttack(int index,NewRoleCtrl curEnemy,int target)
	{
		if (!isDemo)
		{
			if (!roleCtrl.isShowCome && curEnemy != enemy && curEnemy != null && datas.Count >= 3 || targetNum != target)
			{
				targetNum = target;
				enemy = curEnemy;
				// Enemy slots 3–5 are appended once and then overwritten, so existing indices keep
				// their meaning across enemies.
				if (realEffectPos.Count < 6) 
				{
					realEffectPos.Add (enemy.bodyPos);
					realEffectPos.Add (enemy.feetPos);
					realEffectPos.Add (enemy.attackPos);
				} 
				else
				{
					realEffectPos [3] = enemy.bodyPos;
					realEffectPos [4] = enemy.feetPos;
					realEffectPos [5] = enemy.attackPos;
				}
				// Right after the enemy slots are first added the count is exactly 6, so the
				// role's extra points are appended only once.
				if (realEffectPos.Count <= 6)
				{
					foreach (Transform tf in roleCtrl.effectPos)
					{
						realEffectPos.Add (tf);
					}
				}
				// The rebuild is needed because each AttackEffectBase holds transforms taken from
				// realEffectPos when it was built.
				attacks.Clear ();
				for (int i = 0; i < datas.Count; i++) 
				{
					SetAttackData (datas [i]);
				}
			}
		}
		else
		{
			// In demo mode the attacks list is used as it stands; only the enemy is updated.
			enemy = curEnemy;
		}
		// The pre effect, attack effect and movement coroutines run concurrently, and each waits
		// out its own delay.
		StartCoroutine (PreEffect (attacks[index].effects [0]));
		StartCoroutine (AtkEffect (attacks[index].effects [1]));
		StartCoroutine (Attack (attacks [index]));
		hitNum = attacks [index].hitNum;
		flagHitNum = hitNum;
		// SendHits first fires after delayHit, then every repeatHit seconds until it cancels
		// itself. EndAttack and CameraMove cancel themselves on their first call, so each runs
		// once after its delay.
		InvokeRepeating ("SendHits", attacks [index].delayHit, attacks [index].repeatHit);
		InvokeRepeating ("EndAttack", attacks [index].delayEndAttack, 1f);
		if (attacks [index].camMoveNum > 0) 
		{
			InvokeRepeating ("CameraMove", attacks [index].delayCameraMove, 1f);
		}
	}

	/// <summary>
	/// After delayStart, snaps to startPos unless the role is in chaos, then hands control to the
	/// Update state machine that matches the attack way.
	/// </summary>
	IEnumerator Attack(AttackBase atkBase)
	{
		yield return new WaitForSeconds (atkBase.delayStart);
		if (!roleCtrl.isChaos)
		{
			transform.position = startPos;
		}
		switch (atkBase.attackWays) 
		{
		case AttackBase.AttackWays.Active:
			isStartAttack1 = true;
			break;
		case AttackBase.AttackWays.Active_EffectMove:
			isStartAttack2 = true;
			break;
		case AttackBase.AttackWays.Move_Active:
			isStartAttack3 = true;
			isSetTargetPos = true;
			break;
		case AttackBase.AttackWays.MoveAndActive:
			isStartAttack4 = true;
			isSetTargetPos = true;
			break;
		}
	}
	/// <summary>
	/// Polls each frame until eventNum matches effect.eventNum. Because SetStartAttack resets
	/// eventNum to 0, an event-started effect with eventNum 0 appears right after its delay.
	/// ShowEffect type 1 is the pre effect and takes the 1-based skill number.
	/// </summary>
	IEnumerator PreEffect(AttackEffectBase effect)
	{
		yield return new WaitForSeconds (effect.delayEffect);
		if (effect.startWay == AttackEffectBase.StartWays.Event) 
		{
			while (effect.eventNum != eventNum) 
			{
				yield return null;
			}
		}
		tempPreEffect = skillsEffectCtrl.ShowEffect (1, curSkillNum + 1, effect.effectPostion);
		if (effect.isForwardTarget)
		{
			Vector3 temp = effect.targetPostion.position - tempPreEffect.transform.position;
			if (roleCtrl.role == NewRoleCtrl.Role.Enemy1 || roleCtrl.role == NewRoleCtrl.Role.Enemy2) 
			{
				tempPreEffect.transform.GetChild (0).rotation = Quaternion.LookRotation (temp);
			} 
			else
			{
				tempPreEffect.transform.GetChild (0).rotation = Quaternion.LookRotation (temp);
			}
		}
		// A moving effect is dropped at once if the enemy is already dead, except in target mode
		// 3.
		if (effect.isMove) 
		{
			if (enemy.isDeath && targetNum != 3)
			{
				Destroy (tempPreEffect);
			}
		}
	}

	/// <summary>
	/// Same flow as PreEffect but with ShowEffect type 2. The spawned object is stored in
	/// tempAtkEffect, whose creation and destruction StartAttack3 and StartAttack4 watch.
	/// </summary>
	IEnumerator AtkEffect(AttackEffectBase effect)
	{
		yield return new WaitForSeconds (effect.delayEffect);
		if (effect.startWay == AttackEffectBase.StartWays.Event) 
		{
			while (effect.eventNum != eventNum) 
			{
				yield return null;
			}
		}
		tempAtkEffect = skillsEffectCtrl.ShowEffect (2, curSkillNum + 1, effect.effectPostion);
		if (effect.isForwardTarget)
		{
			Vector3 temp = effect.targetPostion.position - tempAtkEffect.transform.position;
			if (roleCtrl.role == NewRoleCtrl.Role.Enemy1 || roleCtrl.role == NewRoleCtrl.Role.Enemy2) 
			{
				tempAtkEffect.transform.GetChild (0).rotation = Quaternion.LookRotation (temp);
			} 
			else
			{
				tempAtkEffect.transform.GetChild (0).rotation = Quaternion.LookRotation (temp);
			}
		}
		if (effect.isMove)
		{
			if (enemy.isDeath && targetNum != 3)
			{
				Destroy (tempAtkEffect);
			}
	}
	}

	/// <summary>
	/// Each call deals currentDPS divided by the template's hitNum, using integer division.
	/// Example: currentDPS 100 and hitNum 4 give 25 per hit. In target mode 3 with the friend
	/// present, 100/2 = 50 is split instead, so enemy and friend each take 50/4 = 12 per hit.
	/// </summary>
	public void SendHits()
	{
		int tempHit = roleCtrl.currentDPS;
		if (targetNum == 3) 
		{
			if (enemy.friend != null && enemy.friend.isCome && enemy.friend != roleCtrl) 
			{
				tempHit = roleCtrl.currentDPS/2;
				enemy.friend.Hit (tempHit/attacks[curSkillNum].hitNum,roleCtrl.role);
				if (!isHitAgain) {
					skillsEffectCtrl.ShowEffect (3, curSkillNum + 1, tempHitPos);
				}
				else if (flagHitNum == hitNum) {
					skillsEffectCtrl.ShowEffect (3, curSkillNum + 1, tempHitPos);
				}
			}
		}
		enemy.Hit (tempHit/attacks[curSkillNum].hitNum,roleCtrl.role);
		if (!isHitAgain) {
			skillsEffectCtrl.ShowEffect (3, curSkillNum + 1, attacks [curSkillNum].effects [2].effectPostion);
		}
		else if (flagHitNum == hitNum) {
			Debuger.Deb.Log ("hit");
			skillsEffectCtrl.ShowEffect (3, curSkillNum + 1, attacks [curSkillNum].effects [2].effectPostion);
		}
		// Counted down after the damage, so the call that brings hitNum to zero still deals its
		// hit.
		hitNum--;
		if (hitNum <= 0) 
		{
			CancelInvoke ("SendHits");
		}
	}
	/// <summary>
	/// Runs once: it starts the camera animation, if one is registered, and then cancels its own
	/// repetition.
	/// </summary>
	public void CameraMove()
	{

		if (roleCtrl.startCameraAnimation != null)
		{
			roleCtrl.startCameraAnimation (1, attacks [curSkillNum].camMoveNum);
		}
		CancelInvoke ("CameraMove");
	}
	/// <summary>
	/// Cancels itself first so it runs once. It then removes lingering effects, fires
	/// endAttackEvent and clears isAttacking.
	/// </summary>
	public void EndAttack()
	{
		CancelInvoke ("EndAttack");
		if (tempPreEffect != null) 
		{
			Destroy (tempPreEffect);
		}
		if (tempAtkEffect != null) 
		{
			Destroy (tempAtkEffect);
		} 
		if (roleCtrl.endAttackEvent != null) 
		{
			roleCtrl.endAttackEvent (4);
		}
		roleCtrl.isAttacking = false;
		// Follow-up attack: outside boss fights, a pending againAttack flag consumes itself and
		// shows a marker over the head. The marker is removed after 2 seconds, and the same skill
		// is replayed; the +1 converts back to SetStartAttack's 1-based number.
		if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss && roleCtrl.againAttack && enemy.isCome)
		{
			roleCtrl.againAttack = false;
			if (roleCtrl.roleState != null) {
				Destroy (roleCtrl.roleState);
			}
			GameObject tempObj = Resources.Load ("Boxing/roleState/againAttack") as GameObject;
			roleCtrl.roleState = Instantiate (tempObj,roleCtrl.headPoint.position, Quaternion.identity) as GameObject;
			roleCtrl.Invoke ("DesRoleStateOBJ",2f);
			SetStartAttack (curSkillNum+1, enemy, targetNum);

		}
		// When the follow-up restarted, SetStartAttack has set isAttacking again, so the chaos
		// return is skipped.
		if (roleCtrl.isChaos && !roleCtrl.isAttacking && roleCtrl.reBackPos != null) 
		{
			roleCtrl.reBackPos (roleCtrl);
		}
	}

	/// <summary>
	/// part1 raises the animation bool. part2 lowers it and ends the sequence: at once if the
	/// attack needs no event, otherwise once an animation event has set eventNum.
	/// </summary>
	public void StartAttack1()
	{
		if (attackPart == AttackPart.part1) 
		{
			animator.SetBool (attacks [curSkillNum].attackName, true);
			attackPart = AttackPart.part2;
		} 
		else if (attackPart == AttackPart.part2)
		{
			if (attacks [curSkillNum].needEventCount != 0) 
			{
				if (eventNum != 0) 
				{
					attackPart = AttackPart.part1;
					animator.SetBool (attacks [curSkillNum].attackName, false);
					isStartAttack1 = false;
				}
			}
			else 
			{
				attackPart = AttackPart.part1;
				animator.SetBool (attacks [curSkillNum].attackName, false);
				isStartAttack1 = false;
			}
		}
	}
	/// <summary>
	/// Like StartAttack1, but part3 then flies the moving effects toward their targets at moveSpeed
	/// units per second. The sequence ends when one gets within 1 unit, or when the enemy dies
	/// (outside target mode 3).
	/// </summary>
	public void StartAttack2()
	{
		if (attackPart == AttackPart.part1) 
		{
			animator.SetBool (attacks [curSkillNum].attackName, true);
			attackPart = AttackPart.part2;
		} 
		else if (attackPart == AttackPart.part2)
		{
			if (attacks [curSkillNum].needEventCount != 0) 
			{
				if (eventNum != 0) 
				{
					attackPart = AttackPart.part3;
					animator.SetBool (attacks [curSkillNum].attackName, false);
				}
			}
			else 
			{
				attackPart = AttackPart.part3;
				animator.SetBool (attacks [curSkillNum].attackName, false);
			}
		} 
		else if (attackPart == AttackPart.part3) 
		{
			if (enemy.isDeath && targetNum != 3) 
			{
				if (tempPreEffect != null) 
				{
					Destroy (tempPreEffect);
				}
				if (tempAtkEffect != null) 
				{
					Destroy (tempAtkEffect);
				}
				attackPart = AttackPart.part1;
				isStartAttack2 = false;
			}
			else
			{
				if (tempPreEffect != null && attacks [curSkillNum].effects [0].isMove) 
				{
					tempPreEffect.transform.position = Vector3.MoveTowards (tempPreEffect.transform.position, attacks [curSkillNum].effects [0].targetPostion.position, Time.deltaTime * attacks [curSkillNum].effects [0].moveSpeed);
					if (Vector3.Distance (tempPreEffect.transform.position, attacks [curSkillNum].effects [0].targetPostion.position) < 1f) 
					{
						Destroy (tempPreEffect);
						attackPart = AttackPart.part1;
						isStartAttack2 = false;
					}
				}
				if (tempAtkEffect != null && attacks [curSkillNum].effects [1].isMove) 
				{
					if (tempAtkEffect != null) 
					{
						tempAtkEffect.transform.position = Vector3.MoveTowards (tempAtkEffect.transform.position, attacks [curSkillNum].effects [1].targetPostion.position, Time.deltaTime * attacks [curSkillNum].effects [1].moveSpeed);
					} 
					else 
					{
						Debuger.Deb.Log ("tempAtkEffect == null ！！！！！！！！！！！！！！");
					}
					if (Vector3.Distance (tempAtkEffect.transform.position, attacks [curSkillNum].effects [1].targetPostion.position) < 1f) 
					{
						Destroy (tempAtkEffect);
						attackPart = AttackPart.part1;
						isStartAttack2 = false;
					}
				}
			}
		}
	}
	/// <summary>
	/// part1 aborts if the enemy died. Otherwise it walks to a stand-off point and starts the
	/// animation on arrival, within 0.01 units. part2 waits for the event, part3 waits for the
	/// attack effect to appear, and part4 waits for it to be destroyed before returning home.
	/// </summary>
	public void StartAttack3()
	{
		if (attackPart == AttackPart.part1) 
		{
			if (enemy.isDeath && targetNum != 3) 
			{
				if (tempPreEffect != null) 
				{
					Destroy (tempPreEffect);
				}
				if (tempAtkEffect != null) 
				{
					Destroy (tempAtkEffect);
				}
				transform.position = startPos;
				isStartAttack3 = false;
				attackPart = AttackPart.part1;
				animator.SetBool (attacks [curSkillNum].attackName, false);
				Debuger.Deb.Log ("要攻击敌人死亡终止行动");
				return;
			}
			if (isSetTargetPos) 
			{
				isSetTargetPos = false;
				// Players stop to the left of the enemy's attack point, others to the right,
				// offset by the role's own attack-to-body gap. Example: enemy attack x = 5 and own
				// attack x = 2, body x = 1.5 give a player target x of 4.5.
				if (roleCtrl.role == NewRoleCtrl.Role.Player1 || roleCtrl.role == NewRoleCtrl.Role.Player2) 
				{
					targetPos = new Vector3 (enemy.attackPos.position.x - Mathf.Abs (roleCtrl.attackPos.position.x - roleCtrl.bodyPos.position.x), enemy.attackPos.position.y, enemy.attackPos.position.z);
				}
				else 
				{
					targetPos = new Vector3 (enemy.attackPos.position.x + Mathf.Abs (roleCtrl.attackPos.position.x - roleCtrl.bodyPos.position.x), enemy.attackPos.position.y, enemy.attackPos.position.z);
				}
			}
			transform.position = Vector3.MoveTowards (transform.position, targetPos, Time.deltaTime * attacks [curSkillNum].moveSpeed);
			if (Vector3.Distance (transform.position, targetPos) < 0.01f) 
			{
				attackPart = AttackPart.part2;
				animator.SetBool (attacks [curSkillNum].attackName, true);
			}
		} 
		else if (attackPart == AttackPart.part2)
		{
			if (attacks [curSkillNum].needEventCount != 0) 
			{
				if (eventNum != 0) 
				{
					attackPart = AttackPart.part3;
					animator.SetBool (attacks [curSkillNum].attackName, false);
				}
			}
			else 
			{
				attackPart = AttackPart.part3;
				animator.SetBool (attacks [curSkillNum].attackName, false);
			}
		}
		else if (attackPart == AttackPart.part3) 
		{
			if (tempAtkEffect != null) 
			{
				attackPart = AttackPart.part4;
			}
		}
		else if (attackPart == AttackPart.part4) 
		{
			if (tempAtkEffect == null)
			{
				// The return moves at 1000 units per second and finishes within 1 unit of
				// startPos.
				transform.position = Vector3.MoveTowards (transform.position, startPos, Time.deltaTime*1000);
				if (Vector3.Distance (transform.position, startPos) < 1f) 
				{
					Debuger.Deb.Log ("返回");
					isStartAttack3 = false;
					attackPart = AttackPart.part1;
				}

			}
		}
	}
	/// <summary>
	/// Same phases as StartAttack3, except the animation bool is raised when the approach begins,
	/// so the role animates while moving, and there is no check for a dead enemy.
	/// </summary>
	public void StartAttack4()
	{
		if (attackPart == AttackPart.part1) 
		{
			if (isSetTargetPos) 
			{
				isSetTargetPos = false;
				if (roleCtrl.role == NewRoleCtrl.Role.Player1 || roleCtrl.role == NewRoleCtrl.Role.Player2) 
				{
					targetPos = new Vector3 (enemy.attackPos.position.x - Mathf.Abs (roleCtrl.attackPos.position.x - roleCtrl.bodyPos.position.x), enemy.attackPos.position.y, enemy.attackPos.position.z);
				}
				else 
				{
					targetPos = new Vector3 (enemy.attackPos.position.x + Mathf.Abs (roleCtrl.attackPos.position.x - roleCtrl.bodyPos.position.x), enemy.attackPos.position.y, enemy.attackPos.position.z);
				}
				animator.SetBool (attacks [curSkillNum].attackName, true);
			}
			transform.position = Vector3.MoveTowards (transform.position, targetPos, Time.deltaTime * attacks [curSkillNum].moveSpeed);
			if (Vector3.Distance (transform.position, targetPos) < 0.01f) 
			{
				attackPart = AttackPart.part2;
			}
		} 
		else if (attackPart == AttackPart.part2)
		{
			if (attacks [curSkillNum].needEventCount != 0) 
			{
				if (eventNum != 0) 
				{
					attackPart = AttackPart.part3;
					animator.SetBool (attacks [curSkillNum].attackName, false);
				}
			}
			else 
			{
				attackPart = AttackPart.part3;
				animator.SetBool (attacks [curSkillNum].attackName, false);
			}
		}
		else if (attackPart == AttackPart.part3) 
		{
			if (tempAtkEffect != null) 
			{
				attackPart = AttackPart.part4;
			}
		}
		else if (attackPart == AttackPart.part4) 
		{
			if (tempAtkEffect == null)
			{
				transform.position = Vector3.MoveTowards (transform.position, startPos, Time.deltaTime*1000);
				if (Vector3.Distance (transform.position, startPos) < 1f) 
				{
					Debuger.Deb.Log ("返回");
					isStartAttack4 = false;
					attackPart = AttackPart.part1;
				}
			}
		}
	}
	/// <summary>
	/// Plays sound 2 and turns GetHit on for one frame, then off on the next, clearing isHit.
	/// </summary>
	public void StartHit()
	{
		if (hitPart == HitPart.part1) 
		{
			soundCtrl.PlaySound (2);
			animator.SetBool ("GetHit", true);
			hitPart = HitPart.part2;
		} 
		else if (hitPart == HitPart.part2) 
		{
			animator.SetBool ("GetHit", false);
			hitPart = HitPart.part1;
			isHit = false;
		}
	}
}
