/// <summary>
/// Runs one fighter in a battle scene: it walks the fighter on and off the field, resolves each
/// skill attack and shows a status marker above its head. Update runs every frame, advancing the
/// entry or death sequence through the curPart steps, keeping an idle fighter at its standing point
/// and mapping keys to StartAttack. StartAttack picks a target from enemy1, enemy2 or friend, works
/// out currentDPS from the skill and random percent rolls, then reports through delegates such as
/// attackdel, which the owning code assigns. Hit, Death, CanCome and SetShowCome set flags that
/// Update acts on later. Each new head marker in roleState destroys the one before it.
/// </summary>
public class NewRoleCtrl : UnityEngine.MonoBehaviour
{
	public NewRoleCtrl.Type typeRole;
	public bool isPlayer;
	/// <summary>
	/// Selects the key bindings, whether the fighter is destroyed after dying, and which side a
	/// chaotic fighter is moved to.
	/// </summary>
	public NewRoleCtrl.Role role;
	public NewRoleCtrl.Role saveRole;
	public NewRoleCtrl.Role tempRole;
	/// <summary>
	/// Candidate targets: StartAttack prefers one of them and falls back to the other when the
	/// first is null or has not finished its entry.
	/// </summary>
	public NewRoleCtrl enemy1;
	public NewRoleCtrl enemy2;
	/// <summary>
	/// Attacked instead of the enemies while this fighter is chaotic.
	/// </summary>
	public NewRoleCtrl friend;
	/// <summary>
	/// Off-field point where the entry starts and the death exit ends; inPoint is the standing
	/// point.
	/// </summary>
	public UnityEngine.Transform outPoint;
	public UnityEngine.Transform inPoint;
	public UnityEngine.Transform midPoint;
	/// <summary>
	/// Idle position used instead of inPoint while isChangePos is set.
	/// </summary>
	public UnityEngine.Transform ChangePoint;
	public UnityEngine.Transform headPoint;
	public UnityEngine.Transform bodyPos;
	public UnityEngine.Transform feetPos;
	public UnityEngine.Transform attackPos;
	public int id;
	/// <summary>
	/// Basis for revival health: with hp 800 and rebirthNum 50, reLive receives 800 * 50 / 100 =
	/// 400.
	/// </summary>
	public int hp;
	public int gold;
	/// <summary>
	/// Base damage for skills 1 to 3; skill 4 gets damage only from hitDPS.
	/// </summary>
	public int dpsSkill1;
	public int dpsSkill2;
	public int dpsSkill3;
	public int currentDPS;
	/// <summary>
	/// One-shot damage override: when nonzero it replaces currentDPS on the next attack of any
	/// skill and is then reset to 0.
	/// </summary>
	public int hitDPS;
	public int index;
	/// <summary>
	/// Percent chances compared with Random.Range(0, 100); StartAttack reads only the FaShi rate
	/// (repeat attack) and the target's Cike rate (dodge).
	/// </summary>
	public int talentQishiTalentRate;
	public int talentKuangZhanTalentRate;
	public int talentGongJianTalentRate;
	public int talentFaShiTalentRate;
	public int talentCikeTalentRate;
	/// <summary>
	/// Percent chances of making the target chaotic or asleep.
	/// </summary>
	public int chaos;
	public int sleep;
	/// <summary>
	/// seckillRate is a percent chance; on success seckillNum multiplies the damage.
	/// </summary>
	public int seckillRate;
	public int seckillNum;
	/// <summary>
	/// rebirthRate is the percent chance to revive after death; rebirthNum is the percent of hp
	/// restored.
	/// </summary>
	public int rebirthRate;
	public int rebirthNum;
	/// <summary>
	/// A value of 2 makes the skill prefer enemy2; any other value prefers enemy1. The value is
	/// also passed to attackdel.
	/// </summary>
	public int skill1TargetNum;
	public int skill2TargetNum;
	public int skill3TargetNum;
	public int skill4TargetNum;
	/// <summary>
	/// When an enemy has this set, the entry of this fighter waits; when this fighter has it set,
	/// Update stops pinning it to its idle point.
	/// </summary>
	public bool isAttacking;
	/// <summary>
	/// isCome is true only from the end of the entry until death; Hit ignores calls unless isCome
	/// is set and isDeath is not.
	/// </summary>
	public bool isDeath;
	public bool isCome;
	/// <summary>
	/// A value of 1 on an enemy skips the time slowdown during its death.
	/// </summary>
	public int type;
	public bool isRoleEnemy;
	/// <summary>
	/// Callbacks assigned by the owner; each is invoked only when non-null.
	/// </summary>
	public NewRoleCtrl.AttackDel attackdel;
	public NewRoleCtrl.GetHit getHit;
	public NewRoleCtrl.ChangePos changePos;
	public NewRoleCtrl.ReBackPos reBackPos;
	public NewRoleCtrl.ReLive reLive;
	public NewRoleCtrl.HitMsg hitMsg;
	public NewRoleCtrl.StartAttackEvent startAttackEvent;
	public NewRoleCtrl.EndAttackEvent endAttackEvent;
	public NewRoleCtrl.RoleDeathEvent roleDeathEvent;
	public NewRoleCtrl.StartCameraAnimation startCameraAnimation;
	public NewRoleCtrl.SaveHightAttackNum saveHightAttackNum;
	public NewRoleCtrl.TryAttack tryAttack;
	public NewRoleCtrl.EndInit endInit;
	/// <summary>
	/// Set when the FaShi talent roll succeeds in StartAttack.
	/// </summary>
	public bool againAttack;
	public bool isChaos;
	public bool isSleep;
	public bool isChangePos;
	public UnityEngine.Vector3 rolePos;
	/// <summary>
	/// Requests polled by Update; when both are set the death sequence runs first.
	/// </summary>
	public bool isShowCome;
	public bool isShowDeath;
	public UnityEngine.GameObject roleState;
	private RoleSoundCtrl soundCtrl;
	/// <summary>
	/// Current step of the entry or death sequence; both sequences share it and each returns it to
	/// part1 when finished.
	/// </summary>
	private NewRoleCtrl.Parts curPart;
	public System.Collections.Generic.List<UnityEngine.Transform> effectPos = new System.Collections.Generic.List<UnityEngine.Transform>();
	/// <summary>
	/// Makes the death sound play once per death sequence; reset when the sequence ends.
	/// </summary>
	private bool isShowDeathSound = true;

	public NewRoleCtrl()
	{
	}

	/// <summary>
	/// Ignores hits before the entry finishes or after death. Sleep and chaos markers are checked
	/// last, so they replace a miss marker spawned in the same call and stay until StartAttack
	/// clears the status.
	/// </summary>
	public void Hit(int num, NewRoleCtrl.Role roleHit)
	{
		if (!isDeath && isCome)
		{
			if (getHit != null)
			{
				getHit();
			}
			if (hitMsg != null && num != 0 && roleHit != NewRoleCtrl.Role.None)
			{
				hitMsg(num, roleHit, role);
			}
			// A num of 0 counts as a miss; its marker is skipped in Boss mode and removed after 2
			// seconds.
			if (num == 0)
			{
				if (roleState != null)
				{
					UnityEngine.Object.Destroy(roleState);
				}
				if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss)
				{
					UnityEngine.GameObject missPrefab = UnityEngine.Resources.Load("Boxing/roleState/miss") as UnityEngine.GameObject;
					roleState = UnityEngine.Object.Instantiate(missPrefab, headPoint.position, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
					base.Invoke("DesRoleStateOBJ", 2f);
				}
			}
			if (isSleep)
			{
				if (roleState != null)
				{
					UnityEngine.Object.Destroy(roleState);
				}
				UnityEngine.GameObject sleepPrefab = UnityEngine.Resources.Load("Boxing/roleState/sleep") as UnityEngine.GameObject;
				roleState = UnityEngine.Object.Instantiate(sleepPrefab, headPoint.position, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
			}
			if (isChaos)
			{
				if (roleState != null)
				{
					UnityEngine.Object.Destroy(roleState);
				}
				UnityEngine.GameObject chaosPrefab = UnityEngine.Resources.Load("Boxing/roleState/chaos") as UnityEngine.GameObject;
				roleState = UnityEngine.Object.Instantiate(chaosPrefab, headPoint.position, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
			}
		}
	}

	/// <summary>
	/// Only sets flags; Update plays the exit on later frames. Resetting curPart makes the exit
	/// start from its first step even if an entry was mid-way.
	/// </summary>
	public void Death()
	{
		isShowDeath = true;
		isDeath = true;
		isCome = false;
		curPart = NewRoleCtrl.Parts.part1;
	}

	public void CanCome(bool isCome)
	{
		isShowCome = isCome;
	}

	/// <summary>
	/// Called each frame while isShowCome is set and waits while either enemy is attacking. part1
	/// puts the fighter at outPoint and shows its advance effect or shadow, part2 moves it toward
	/// inPoint, and part3 snaps it there and marks it arrived.
	/// </summary>
	public void ShowCome()
	{
		if (enemy1 != null && enemy1.isAttacking)
		{
			return;
		}
		if (enemy2 != null && enemy2.isAttacking)
		{
			return;
		}
		if (curPart == NewRoleCtrl.Parts.part1)
		{
			AdvanceEffectCtrl advanceEffectCtrl = base.gameObject.GetComponent<AdvanceEffectCtrl>();
			if (advanceEffectCtrl != null)
			{
				if (advanceEffectCtrl.curAdvanceEffect != null && !advanceEffectCtrl.curAdvanceEffect.activeSelf)
				{
					advanceEffectCtrl.ShowAdvance();
				}
			}
			else
			{
				// Without an AdvanceEffectCtrl the fighter needs a child named Shadow, otherwise
				// FindChild returns null and this line throws.
				base.transform.FindChild("Shadow").gameObject.SetActive(true);
			}
			base.transform.position = outPoint.position;
			base.transform.rotation = UnityEngine.Quaternion.identity;
			curPart = NewRoleCtrl.Parts.part2;
		}
		else if (curPart == NewRoleCtrl.Parts.part2)
		{
			// 800 units per scaled second: at 60 fps about 13.3 units a frame, until within 1 unit
			// of inPoint.
			base.transform.position = UnityEngine.Vector3.MoveTowards(base.transform.position, inPoint.position, UnityEngine.Time.deltaTime * 800f);
			if (UnityEngine.Vector3.Distance(base.transform.position, inPoint.position) < 1f)
			{
				curPart = NewRoleCtrl.Parts.part3;
			}
		}
		else if (curPart == NewRoleCtrl.Parts.part3)
		{
			base.transform.rotation = UnityEngine.Quaternion.identity;
			base.transform.position = inPoint.position;
			curPart = NewRoleCtrl.Parts.part1;
			isShowCome = false;
			isCome = true;
			isDeath = false;
			// Once arrived, Player1 asks the owner through tryAttack to start attacking.
			if (role == NewRoleCtrl.Role.Player1 && tryAttack != null)
			{
				tryAttack();
			}
		}
	}

	/// <summary>
	/// part1 repeats every frame: outside Boss mode and for all but type-1 enemies it slows time,
	/// then the fighter spins and drifts toward outPoint. part2 passes through in a single frame;
	/// part3 finishes the death and rolls for revival.
	/// </summary>
	public void ShowDeath()
	{
		if (curPart == NewRoleCtrl.Parts.part1)
		{
			isCome = false;
			bool isEnemyType = (role == NewRoleCtrl.Role.Enemy1 || role == NewRoleCtrl.Role.Enemy2) && type == 1;
			if (!isEnemyType && BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss)
			{
				if (PlayerDataCtrl.Instance.isAddFightSpeed)
				{
					UnityEngine.Time.timeScale = 1f;
				}
				else
				{
					UnityEngine.Time.timeScale = 0.1f;
				}
			}
			AdvanceEffectCtrl advanceEffectCtrl = base.gameObject.GetComponent<AdvanceEffectCtrl>();
			if (advanceEffectCtrl != null)
			{
				advanceEffectCtrl.HideAdvance();
			}
			else
			{
				base.transform.FindChild("Shadow").gameObject.SetActive(false);
			}
			// Time.timeScale scales deltaTime, so the drift is slowed along with everything else
			// until the speed is restored.
			base.transform.position = UnityEngine.Vector3.MoveTowards(base.transform.position, outPoint.position, UnityEngine.Time.deltaTime * 500f);
			base.transform.Rotate(UnityEngine.Vector3.forward * 1f, UnityEngine.Space.World);
			// Normal speed returns once the fighter is more than 100 units from inPoint: 1.5 with
			// the fight speed bonus, otherwise 1.
			if (UnityEngine.Vector3.Distance(base.transform.position, inPoint.position) > 100f)
			{
				if (PlayerDataCtrl.Instance.isAddFightSpeed)
				{
					UnityEngine.Time.timeScale = 1.5f;
				}
				else
				{
					UnityEngine.Time.timeScale = 1f;
				}
			}
			if (UnityEngine.Vector3.Distance(base.transform.position, outPoint.position) < 1f)
			{
				curPart = NewRoleCtrl.Parts.part2;
			}
		}
		else if (curPart == NewRoleCtrl.Parts.part2)
		{
			curPart = NewRoleCtrl.Parts.part3;
		}
		else if (curPart == NewRoleCtrl.Parts.part3)
		{
			// Enemies are destroyed; players stay for a later entry. Destroy waits until the frame
			// ends, so the rest of this method still runs.
			if (role == NewRoleCtrl.Role.Enemy1 || role == NewRoleCtrl.Role.Enemy2)
			{
				base.gameObject.SetActive(false);
				UnityEngine.Object.Destroy(base.gameObject);
			}
			curPart = NewRoleCtrl.Parts.part1;
			isShowDeath = false;
			isShowDeathSound = true;
			if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss && rebirthRate > 0 && rebirthNum > 0)
			{
				// With rebirthRate 30, rolls 0 to 29 revive (30 percent). Integer division rounds
				// down: hp 999 with rebirthNum 10 gives 99.
				int rebirthRoll = UnityEngine.Random.Range(0, 100);
				if (rebirthRoll < rebirthRate && reLive != null)
				{
					reLive(this, hp * rebirthNum / 100);
					if (roleState != null)
					{
						UnityEngine.Object.Destroy(roleState);
					}
					UnityEngine.GameObject reLivePrefab = UnityEngine.Resources.Load("Boxing/roleState/reLive") as UnityEngine.GameObject;
					roleState = UnityEngine.Object.Instantiate(reLivePrefab, headPoint.position, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
					base.Invoke("DesRoleStateOBJ", 1f);
				}
			}
		}
	}

	/// <summary>
	/// skillNum 0 does nothing. A sleeping fighter spends this call waking up, which also ends
	/// chaos and removes its marker.
	/// </summary>
	public void StartAttack(int skillNum)
	{
		if (skillNum == 0)
		{
			return;
		}
		if (isSleep)
		{
			isSleep = false;
			if (isChaos)
			{
				isChaos = false;
			}
			DesRoleStateOBJ();
			return;
		}
		int targetNum = 0;
		if (skillNum == 1)
		{
			targetNum = skill1TargetNum;
		}
		else if (skillNum == 2)
		{
			targetNum = skill2TargetNum;
		}
		else if (skillNum == 3)
		{
			targetNum = skill3TargetNum;
		}
		else if (skillNum == 4)
		{
			targetNum = skill4TargetNum;
		}
		NewRoleCtrl target = null;
		// With targetNum 2 and enemy2 not yet arrived, enemy1 is chosen even if it has not arrived
		// either; the isCome check before attackdel then stops the skill.
		if (targetNum == 2)
		{
			target = enemy2;
			if (target == null)
			{
				target = enemy1;
			}
			else if (!target.isCome)
			{
				target = enemy1;
			}
		}
		else
		{
			target = enemy1;
			if (target == null)
			{
				target = enemy2;
			}
			else if (!target.isCome)
			{
				target = enemy2;
			}
		}
		// For skill 4 with hitDPS 0, currentDPS keeps the value from the previous attack.
		switch (skillNum)
		{
		case 1:
			currentDPS = dpsSkill1;
			break;
		case 2:
			currentDPS = dpsSkill2;
			break;
		case 3:
			currentDPS = dpsSkill3;
			break;
		case 4:
			if (hitDPS != 0)
			{
				currentDPS = hitDPS;
				hitDPS = 0;
			}
			break;
		}
		if (hitDPS != 0)
		{
			currentDPS = hitDPS;
			hitDPS = 0;
		}
		// A chaotic fighter attacks its arrived friend and changePos is asked to move it to the
		// opposite side. Without such a friend, chaos ends and the normal target stays.
		if (isChaos)
		{
			if (friend != null)
			{
				if (friend.isCome)
				{
					if (friend.role == NewRoleCtrl.Role.Player1 || friend.role == NewRoleCtrl.Role.Player2)
					{
						if (changePos != null)
						{
							changePos(this, NewRoleCtrl.Role.Enemy1);
						}
					}
					else if (friend.role == NewRoleCtrl.Role.Enemy1 || friend.role == NewRoleCtrl.Role.Enemy2)
					{
						if (changePos != null)
						{
							changePos(this, NewRoleCtrl.Role.Player1);
						}
					}
					target = friend;
				}
				else
				{
					isChaos = false;
					DesRoleStateOBJ();
				}
			}
			else
			{
				isChaos = false;
				DesRoleStateOBJ();
			}
		}
		if (target == null)
		{
			return;
		}
		// Enemy damage in Refine mode: with Parameter31 0.6, Parameter32 0.3 and both talent rates
		// 5, rolls below 50 keep the damage, below 85 double it, and the rest multiply it by 5.
		if (role == NewRoleCtrl.Role.Enemy1 || role == NewRoleCtrl.Role.Enemy2)
		{
			if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
			{
				int multiple = 1;
				int roll = UnityEngine.Random.Range(0, 100);
				if (roll < PlayerDataCtrl.Instance.parameterTemplate.Parameter31 * 100f - PlayerDataCtrl.Instance.talentFightingRate_2 - PlayerDataCtrl.Instance.talentFightingRate_5)
				{
					multiple = 1;
					currentDPS *= multiple;
				}
				else if (roll < (PlayerDataCtrl.Instance.parameterTemplate.Parameter31 + PlayerDataCtrl.Instance.parameterTemplate.Parameter32) * 100f - PlayerDataCtrl.Instance.talentFightingRate_5)
				{
					multiple = 2;
					currentDPS *= multiple;
				}
				else
				{
					multiple = 5;
					currentDPS *= multiple;
				}
			}
		}
		// Each roll is independent. The dodge comes first, so a dodged hit stays 0 even if seckill
		// multiplies it. A fighter that is chaotic itself cannot make its target chaotic.
		if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss)
		{
			if (target.talentCikeTalentRate > 0)
			{
				int dodgeRoll = UnityEngine.Random.Range(0, 100);
				if (dodgeRoll < target.talentCikeTalentRate)
				{
					currentDPS = 0;
				}
			}
			if (talentFaShiTalentRate > 0)
			{
				int againRoll = UnityEngine.Random.Range(0, 100);
				if (againRoll < talentFaShiTalentRate)
				{
					againAttack = true;
				}
			}
			if (chaos > 0 && !isChaos)
			{
				int chaosRoll = UnityEngine.Random.Range(0, 100);
				if (chaosRoll < chaos && target.isCome)
				{
					target.isChaos = true;
				}
			}
			if (sleep > 0)
			{
				int sleepRoll = UnityEngine.Random.Range(0, 100);
				if (sleepRoll < sleep && target.isCome)
				{
					target.isSleep = true;
				}
			}
			if (seckillRate > 0 && seckillRate > 0)
			{
				int seckillRoll = UnityEngine.Random.Range(0, 100);
				if (seckillRoll < seckillRate)
				{
					// For example, 120 damage with seckillNum 3 becomes 360.
					currentDPS *= seckillNum;
					if (roleState != null)
					{
						UnityEngine.Object.Destroy(roleState);
					}
					UnityEngine.GameObject killPrefab = UnityEngine.Resources.Load("Boxing/roleState/kill") as UnityEngine.GameObject;
					roleState = UnityEngine.Object.Instantiate(killPrefab, headPoint.position, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
					base.Invoke("DesRoleStateOBJ", 1f);
				}
			}
		}
		// Both callbacks run even when the target has not arrived and the skill then does not
		// fire.
		if (saveHightAttackNum != null)
		{
			saveHightAttackNum(currentDPS);
		}
		if (startAttackEvent != null)
		{
			startAttackEvent(skillNum);
		}
		// The skill only fires, and a boss hit is only reported, if the chosen target has arrived.
		// A missing target ends the attack earlier.
		if (target.isCome && attackdel != null)
		{
			attackdel(skillNum, target, targetNum);
			if (isPlayer && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
			{
				// Each landed player hit in Boss mode raises the shared hit count, which is sent
				// to the server with the damage as unsigned values.
				BoxingDataSeting.Instance.hitBoss++;
				CMsg_CTG_PlayerAttackReq attackReq = new CMsg_CTG_PlayerAttackReq();
				attackReq.m_unAttackNum = (uint)BoxingDataSeting.Instance.hitBoss;
				attackReq.m_szRoleName = PlayerDataCtrl.Instance.m_strName;
				attackReq.m_unAttackValue = (uint)currentDPS;
				attackReq.m_unRoleID = (uint)PlayerDataCtrl.Instance.m_unRoleID;
				NetworkMaster.Instance.SendMsg(attackReq);
			}
		}
	}

	/// <summary>
	/// Start calls this in every mode except Boss, and in Boss mode only for enemies, so players in
	/// Boss mode keep their current isDeath.
	/// </summary>
	public void Init()
	{
		isDeath = false;
	}

	/// <summary>
	/// Requests an entry only when the fighter is not already on the field.
	/// </summary>
	public void SetShowCome()
	{
		if (!isCome)
		{
			isShowCome = true;
		}
	}

	public void Uninit()
	{
	}

	/// <summary>
	/// Called by name through Invoke, so renaming it breaks the timed marker removals.
	/// </summary>
	public void DesRoleStateOBJ()
	{
		UnityEngine.Object.Destroy(roleState);
	}

	/// <summary>
	/// soundCtrl must be found here, because Update uses it without a null check when the death
	/// sound plays.
	/// </summary>
	private void Start()
	{
		soundCtrl = base.gameObject.GetComponent<RoleSoundCtrl>();
		if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss)
		{
			Init();
		}
		else if (role == NewRoleCtrl.Role.Enemy1 || role == NewRoleCtrl.Role.Enemy2)
		{
			Init();
		}
	}

	private void Update()
	{
		// A new marker is parented to the fighter so that it follows the fighter.
		if (roleState != null && roleState.transform.parent == null)
		{
			roleState.transform.parent = base.gameObject.transform;
		}
		// The Y key requests death for every fighter, and for Enemy2 it also fires skill 2.
		if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Y))
		{
			isShowDeath = true;
		}
		// Keys by role: Player1 A/S/D/F for skills 1 to 4, Player2 Q/W/E/R, Enemy1 G/H/J, Enemy2
		// T/Y/U.
		if (role == NewRoleCtrl.Role.Player1)
		{
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.A))
			{
				StartAttack(1);
			}
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.S))
			{
				StartAttack(2);
			}
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.D))
			{
				StartAttack(3);
			}
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.F))
			{
				StartAttack(4);
			}
		}
		if (role == NewRoleCtrl.Role.Player2)
		{
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Q))
			{
				StartAttack(1);
			}
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.W))
			{
				StartAttack(2);
			}
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.E))
			{
				StartAttack(3);
			}
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.R))
			{
				StartAttack(4);
			}
		}
		if (role == NewRoleCtrl.Role.Enemy1)
		{
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.G))
			{
				StartAttack(1);
			}
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.H))
			{
				StartAttack(2);
			}
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.J))
			{
				StartAttack(3);
			}
		}
		if (role == NewRoleCtrl.Role.Enemy2)
		{
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.T))
			{
				StartAttack(1);
			}
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Y))
			{
				StartAttack(2);
			}
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.U))
			{
				StartAttack(3);
			}
		}
		if (isShowDeath)
		{
			if (isShowDeathSound)
			{
				isShowDeathSound = false;
				soundCtrl.PlaySound(3);
			}
			ShowDeath();
		}
		else if (isShowCome)
		{
			ShowCome();
		}
		// While idle, the arrived fighter snaps back to ChangePoint or inPoint every frame.
		if (isCome && !isAttacking)
		{
			if (!isChangePos)
			{
				if (base.transform.position != inPoint.position)
				{
					base.transform.position = inPoint.position;
				}
			}
			else if (base.transform.position != ChangePoint.position)
			{
				base.transform.position = ChangePoint.position;
			}
		}
	}

	/// <summary>
	/// Receives the skill number, the chosen target and the skill's target number.
	/// </summary>
	public delegate void AttackDel(int skillNum, NewRoleCtrl curEnemy, int target);

	/// <summary>
	/// Receives this fighter and the side it should move to.
	/// </summary>
	public delegate void ChangePos(NewRoleCtrl cur, NewRoleCtrl.Role go);

	public delegate void EndAttackEvent(int num);

	public delegate void EndInit();

	public delegate void GetHit();

	public delegate void HitMsg(int num, NewRoleCtrl.Role roleHit, NewRoleCtrl.Role curRole);

	public delegate void ReBackPos(NewRoleCtrl cur);

	/// <summary>
	/// Receives this fighter and the health it is revived with.
	/// </summary>
	public delegate void ReLive(NewRoleCtrl cur, int curHP);

	public delegate void RoleDeathEvent();

	public delegate void SaveHightAttackNum(int attackNum);

	public delegate void StartAttackEvent(int num);

	public delegate void StartCameraAnimation(int state, int msg);

	public delegate void TryAttack();

	public enum Type
	{
		None,
		Role,
		Pet,
		Moster
	}

	/// <summary>
	/// Steps shared by the entry and death sequences.
	/// </summary>
	private enum Parts
	{
		part1,
		part2,
		part3
	}

	public enum Role
	{
		None,
		Player1,
		Player2,
		Enemy1,
		Enemy2
	}
}
