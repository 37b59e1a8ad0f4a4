/*
 * Spawns the game's panels and scene pieces from prefabs assigned in the inspector, and hands each
 * spawned object or its controller to the shared gameRunTimeCtrl so other code can reach it.
 * Instances are created with no parent, and their position comes from the prefab's own transform.
 * Start spawns only the background; every other piece appears when another script calls its Show
 * method. The skill name and buy-gold panels are reused while their instance still exists. The
 * round text and cannons keep references, so their Del methods can destroy them and clear the
 * shared fields.
 */
using UnityEngine;

public class OtherShowCtrl : MonoBehaviour 
{
	public GameRunTimeCtrl gameRunTimeCtrl;
	public GameObject bg;
	public GameObject boss;
	public GameObject bossShowTime;
	public GameObject skillName;
	public GameObject things;
	public GameObject time;
	public GameObject roundText;
	public GameObject resurgence;
	public GameObject skillBack;
	public GameObject cannonLeft;
	public GameObject cannonRight;
	public GameObject fire;
	public GameObject dialogue;
	public GameObject refineCurrent;
	public GameObject refineEnd;
	/// <summary>
	/// 请求退出提示对话框
	/// </summary>
	public GameObject quitPlane;
	/// <summary>
	/// 金币购买提示对话框
	/// </summary>
	public GameObject buyGold;

	/// <summary>
	/// boss控制
	/// </summary>
	private BossCtrl bossCtrl;
	/// <summary>
	/// 技能名称控制
	/// </summary>
	private SkillNameCtrl skillNameCtrl;
	/// <summary>
	/// 轮次控制
	/// </summary>
	private RoundTextCtrl roundTextCtrl;
	/// <summary>
	/// 物体控制
	/// </summary>
	private GameObject thing;
	private ResurgenceCtrl resurgenceCtrl;
	/// <summary>
	/// 左炮台
	/// </summary>
	private GameObject cl;
	/// <summary>
	/// 右炮台
	/// </summary>
	private GameObject cr;
	/// <summary>
	/// 炮火动画
	/// </summary>
	private GameObject f;
	/// <summary>
	/// 临时存放购金币提示窗口
	/// </summary>
	private GameObject bGold;

	void Start () 
	{
		ShowBGPlane();
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	public void ShowBGPlane()
	{
	    // Only the background keeps the prefab's local rotation; every other spawn uses identity
	    // rotation.
	    Instantiate(bg,bg.transform.localPosition,bg.transform.localRotation);
	}

	public void ShowBossPlane()
	{
		// Each call spawns a new boss and replaces gameRunTimeCtrl.boss with the new BossCtrl, so
		// only the latest boss is tracked there.
		GameObject boss1 = Instantiate(boss,boss.transform.localPosition,Quaternion.identity) as GameObject;
		bossCtrl = boss1.GetComponent<BossCtrl>();
		gameRunTimeCtrl.boss = bossCtrl;
	}

	public void ShowBossShowTime()
	{
		GameObject bst = Instantiate(bossShowTime,bossShowTime.transform.localPosition,Quaternion.identity) as GameObject;
		gameRunTimeCtrl.bossShowTimeCtrl = bst.GetComponent<BossShowTimeCtrl>();
	}

	public void ShowSkillName(string name)
	{
		// Unity's overloaded null check also reports a destroyed component as null, so after
		// DelSkillName's destroy takes effect the next call creates a fresh panel instead of
		// reusing it.
		if (skillNameCtrl == null)
		{
			GameObject skill = Instantiate(skillName,skillName.transform.localPosition,Quaternion.identity) as GameObject;
			skillNameCtrl = skill.GetComponent<SkillNameCtrl>();
		}
		gameRunTimeCtrl.skillNameCtrl = skillNameCtrl;
		skillNameCtrl.SetSkillName(name);
	}

	public void DelSkillName()
	{
		// ShowSkillName must have been called first, or skillNameCtrl is null and this throws. The
		// reference is not cleared here.
		Destroy(skillNameCtrl.gameObject);
	}

	public void ShowThings()
	{
		thing = Instantiate(things,things.transform.localPosition,Quaternion.identity) as GameObject;
	}

	public bool IsShowTings()
	{
		// The check is true before ShowThings is called and again once the spawned object has been
		// destroyed.
		if (thing == null)
		{
			return false;
		}
		return true;
	}

	public void ShowTime()
	{
		GameObject t = Instantiate(time,time.transform.position,Quaternion.identity) as GameObject;
	}

	public void ShowRoundText(int num)
	{
		// Each call spawns a new instance and keeps only the latest controller, which DelRoundText
		// and isShowRoundText act on.
		GameObject r = Instantiate(roundText,roundText.transform.position ,Quaternion.identity) as GameObject;
		roundTextCtrl = r.GetComponent<RoundTextCtrl>();
		roundTextCtrl.SetRoundNum(num);
	}

	public void DelRoundText()
	{
		Destroy(roundTextCtrl.gameObject);
		// Clearing the field makes isShowRoundText return false and stops a second call from
		// destroying the same object.
		roundTextCtrl = null;
	}

	public bool isShowRoundText()
	{
		if (roundTextCtrl == null)
		{
			return false;
		}
		return true;
	}

	public void ShowResurgence()
	{
		GameObject r = Instantiate(resurgence,resurgence.transform.position,Quaternion.identity) as GameObject;
		resurgenceCtrl = r.GetComponent<ResurgenceCtrl>();
	}

	public void ShowSkillBack()
	{
		GameObject st = Instantiate(skillBack,skillBack.transform.position ,Quaternion.identity) as GameObject;
	}

	public void ShowCannon()
	{
		// Each cannon prefab needs a CannonCtrl whose barrel holds a BarrelCtrl, or the lookups
		// below throw.
		cl = Instantiate(cannonLeft,cannonLeft.transform.position,Quaternion.identity) as GameObject;
		cr = Instantiate(cannonRight,cannonRight.transform.position,Quaternion.identity) as GameObject;
		f = Instantiate(fire,fire.transform.position,Quaternion.identity) as GameObject;
		gameRunTimeCtrl.cannonLeft = cl;
		gameRunTimeCtrl.cannonRight = cr;
		gameRunTimeCtrl.fireEffect = f;
		CannonCtrl cannonCtrlLeft = cl.GetComponent<CannonCtrl>();
		CannonCtrl cannonCtrlRight = cr.GetComponent<CannonCtrl>();
		BarrelCtrl barrelCtrlLeft = cannonCtrlLeft.barrel.GetComponent<BarrelCtrl>();
		BarrelCtrl barrelCtrlRight = cannonCtrlRight.barrel.GetComponent<BarrelCtrl>();
	}

	public void DelCannon()
	{
		// Nothing is destroyed unless all three spawned objects are still present. When it runs,
		// it also clears the barrel references held by gameRunTimeCtrl.
		if (cl != null && cr != null && f != null)
		{
			Destroy(cl);
			Destroy(cr);
			Destroy(f);
			gameRunTimeCtrl.cannonLeft = null;
			gameRunTimeCtrl.cannonRight = null;
			gameRunTimeCtrl.fireEffect = null;
			gameRunTimeCtrl.barrelLeft = null;
			gameRunTimeCtrl.barrelRight = null;
		}
	}

	/// <summary>
	/// 对话框
	/// </summary>
	public void ShowDialogue()
	{
		GameObject dia = Instantiate(dialogue,dialogue.transform .position,Quaternion.identity) as GameObject;
        DialogueCtrl dc = dia.GetComponent<DialogueCtrl>();
        gameRunTimeCtrl.dialogue = dia;
	}
	
	public void ShowRefineCurrent()
	{
		GameObject rc = Instantiate(refineCurrent,refineCurrent.transform.position,Quaternion.identity) as GameObject;
		gameRunTimeCtrl.refineCurrent = rc.GetComponent<RefineCurrentCtrl>();
	}

	public void ShowRefineEnd()
	{
		GameObject re = Instantiate(refineEnd,refineEnd.transform.position,Quaternion.identity) as GameObject;
		gameRunTimeCtrl.refineEndCtrl = re.GetComponent<RefineEndCtrl>();
	}

	public void ShowQuitPlane()
	{
		GameObject re = Instantiate(quitPlane,quitPlane.transform.position,Quaternion.identity) as GameObject;
		QuitPlaneCtrl qp = re.GetComponent<QuitPlaneCtrl>();
	}

	/// <summary>
	/// 显示购买界面 
	/// </summary>
	public void ShowBuyGold()
	{
		if (bGold == null)
		{
			// At most one buy-gold window exists at a time. Once it is destroyed, the Unity null
			// check lets the next call show it again.
			bGold = Instantiate(buyGold,buyGold.transform.position,Quaternion.identity) as GameObject;
		}
	}

}
