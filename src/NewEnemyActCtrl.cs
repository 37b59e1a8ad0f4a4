/// <summary>
/// Plays an enemy's attack and hit animations for a RoleCtrl. Outside boss show-time, Start finds
/// the RoleCtrl on the same object, caches its attack and effect positions and target, and hooks
/// SetStartAttack and SetHit into its delegates. SetStartAttack raises one of four flags. Each
/// Update runs the step method of the lowest-numbered raised flag, which moves the shared
/// attackPart counter one step per frame. When a cycle completes, it lowers that flag and sets
/// roleCtrl.isAttackEnd so the RoleCtrl knows the attack is over. Start also looks up sound,
/// skill-name and background objects by tag, and the child transforms HighPos and Shadow.
/// </summary>
public class NewEnemyActCtrl : UnityEngine.MonoBehaviour
{
	public RoleCtrl roleCtrl;
	public UnityEngine.Vector3 startPos;
	public UnityEngine.Vector3 targetPos;
	public UnityEngine.Vector3 highPos;
	public UnityEngine.Transform startTransform;
	public UnityEngine.Transform targetTransform;
	public UnityEngine.Transform highTransform;
	public UnityEngine.GameObject targetPeople;
	public UnityEngine.Transform effectPos;
	public bool isStartAttack1;
	public bool isStartAttack2;
	public bool isStartAttack3;
	public bool isStartAttack4;
	public System.Collections.Generic.List<UnityEngine.GameObject> pres;
	public System.Collections.Generic.List<UnityEngine.GameObject> atks;
	public System.Collections.Generic.List<UnityEngine.GameObject> hits;
	public SoundsCtrl soundsCtrl;
	public UnityEngine.GameObject bigSkillBack;
	public SkillNameCtrl skillNameCtrl;
	public UnityEngine.GameObject shadow;
	public bool isBossShowTime;
	public bool isBoss;
	public BossShowTimeCtrl bossShowTimeCtrl;
	public UnityEngine.Animator animator;
	private UnityEngine.GameObject currentEffect;
	private bool isGoBack;
	/// <summary>
	/// Step counter shared by all four StartAttack methods. The Update chain runs only one of them
	/// per frame, and each one returns the counter to part1 when it finishes, so the next raised
	/// flag starts from a clean cycle.
	/// </summary>
	private NewEnemyActCtrl.AttackPart attackPart;
	private bool flagOnce = true;
	private bool isMoveHigh = true;

	public NewEnemyActCtrl()
	{
	}

	/// <summary>
	/// Runs once per frame while isStartAttack1 is set and takes three frames. The first does
	/// nothing, the second sets Atk1, and the third clears Atk1, lowers the flag and reports the
	/// end. The animator sees the bool set for exactly one frame.
	/// </summary>
	public void StartAttack1()
	{
		if (attackPart == NewEnemyActCtrl.AttackPart.part1)
		{
			attackPart = NewEnemyActCtrl.AttackPart.part2;
		}
		else if (attackPart == NewEnemyActCtrl.AttackPart.part2)
		{
			animator.SetBool("Atk1", true);
			attackPart = NewEnemyActCtrl.AttackPart.part3;
		}
		else if (attackPart == NewEnemyActCtrl.AttackPart.part3)
		{
			animator.SetBool("Atk1", false);
			isStartAttack1 = false;
			roleCtrl.isAttackEnd = true;
			attackPart = NewEnemyActCtrl.AttackPart.part1;
		}
	}

	/// <summary>
	/// Same three-frame cycle as StartAttack1, driving the StartAtkModule2 bool and lowering
	/// isStartAttack2.
	/// </summary>
	public void StartAttack2()
	{
		if (attackPart == NewEnemyActCtrl.AttackPart.part1)
		{
			attackPart = NewEnemyActCtrl.AttackPart.part2;
		}
		else if (attackPart == NewEnemyActCtrl.AttackPart.part2)
		{
			animator.SetBool("StartAtkModule2", true);
			attackPart = NewEnemyActCtrl.AttackPart.part3;
		}
		else if (attackPart == NewEnemyActCtrl.AttackPart.part3)
		{
			animator.SetBool("StartAtkModule2", false);
			isStartAttack2 = false;
			roleCtrl.isAttackEnd = true;
			attackPart = NewEnemyActCtrl.AttackPart.part1;
		}
	}

	public void StartAttack3()
	{
		if (attackPart == NewEnemyActCtrl.AttackPart.part1)
		{
			attackPart = NewEnemyActCtrl.AttackPart.part2;
		}
		else if (attackPart == NewEnemyActCtrl.AttackPart.part2)
		{
			animator.SetBool("StartAtkModule2", true);
			attackPart = NewEnemyActCtrl.AttackPart.part3;
		}
		else if (attackPart == NewEnemyActCtrl.AttackPart.part3)
		{
			animator.SetBool("StartAtkModule2", false);
			isStartAttack3 = false;
			roleCtrl.isAttackEnd = true;
			attackPart = NewEnemyActCtrl.AttackPart.part1;
		}
	}

	public void StartAttack4()
	{
		if (attackPart == NewEnemyActCtrl.AttackPart.part1)
		{
			attackPart = NewEnemyActCtrl.AttackPart.part2;
		}
		else if (attackPart == NewEnemyActCtrl.AttackPart.part2)
		{
			animator.SetBool("StartAtkModule2", true);
			attackPart = NewEnemyActCtrl.AttackPart.part3;
		}
		else if (attackPart == NewEnemyActCtrl.AttackPart.part3)
		{
			animator.SetBool("StartAtkModule2", false);
			isStartAttack4 = false;
			roleCtrl.isAttackEnd = true;
			attackPart = NewEnemyActCtrl.AttackPart.part1;
		}
	}

	/// <summary>
	/// The damage number is not used here; any hit just sets GetHit on the animator.
	/// </summary>
	public void SetHit(int num)
	{
		animator.SetBool("GetHit", true);
	}

	/// <summary>
	/// Values other than 1 to 4 are ignored. The raised flag stays set until its step method
	/// reaches part3.
	/// </summary>
	public void SetStartAttack(int skillNum)
	{
		switch (skillNum)
		{
		case 1:
			isStartAttack1 = true;
			break;
		case 2:
			isStartAttack2 = true;
			break;
		case 3:
			isStartAttack3 = true;
			break;
		case 4:
			isStartAttack4 = true;
			break;
		}
	}

	private void Start()
	{
		// Show-time setup takes its points from inspector transforms and leaves roleCtrl as
		// assigned in the inspector.
		if (isBossShowTime)
		{
			startPos = startTransform.position;
			targetPos = targetTransform.position;
			highPos = highTransform.position;
		}
		else
		{
			roleCtrl = base.gameObject.GetComponent<RoleCtrl>();
			startPos = base.transform.position;
			targetPos = roleCtrl.attackPos.position;
			effectPos = roleCtrl.effectPos;
			roleCtrl.attackdel = new RoleCtrl.AttackDel(SetStartAttack);
			targetPeople = roleCtrl.attackPeople;
			roleCtrl.setHit = new RoleCtrl.SetHit(SetHit);
		}
		// Runs in both modes, so HighPos always overrides the highPos read from highTransform.
		highPos = base.transform.FindChild("HighPos").position;
		UnityEngine.GameObject soundsObj = UnityEngine.GameObject.FindGameObjectWithTag("Sounds");
		if (soundsObj != null)
		{
			soundsCtrl = soundsObj.GetComponent<SoundsCtrl>();
		}
		bigSkillBack = UnityEngine.GameObject.FindGameObjectWithTag("4SkillBack");
		UnityEngine.GameObject skillNameObj = UnityEngine.GameObject.FindGameObjectWithTag("SkillName");
		if (skillNameObj != null)
		{
			skillNameCtrl = skillNameObj.GetComponent<SkillNameCtrl>();
		}
		shadow = base.transform.FindChild("Shadow").gameObject;
	}

	private void Update()
	{
		// Follows a moving attack point, so the enemy aims at where the target stands now.
		if (!isBossShowTime && roleCtrl.attackPos != null && targetPos != roleCtrl.attackPos.position)
		{
			targetPos = roleCtrl.attackPos.position;
		}
		// Picks up the target lazily in case RoleCtrl had not assigned attackPeople when Start
		// ran.
		if (targetPeople == null)
		{
			targetPeople = roleCtrl.attackPeople;
		}
		// The else-if order gives attack 1 priority. For example, if flags 1 and 3 are both set,
		// attack 3 waits until attack 1 lowers its flag.
		if (isStartAttack1)
		{
			StartAttack1();
		}
		else if (isStartAttack2)
		{
			StartAttack2();
		}
		else if (isStartAttack3)
		{
			StartAttack3();
		}
		else if (isStartAttack4)
		{
			StartAttack4();
		}
	}

	private enum AttackPart
	{
		part1,
		part2,
		part3
	}
}
