/*
 * Tracks one breakable point in the play field. SetData picks which picture is shown and sets the
 * starting hit count. Update keeps the picture in step with that count, and OnCollisionEnter
 * lowers the count or destroys the point when a ball hits it. A special attribute can be attached
 * while the collider is on; it shows an icon and stores a handler that runs on a later collision,
 * and every handler sets the attribute back to None.
 */
using UnityEngine;
using System.Collections.Generic;

public class PointCtrl : MonoBehaviour 
{
	/// <summary>
	/// Pictures for the point's kinds. SetData shows entry index-1, and SetPicForNum uses the first
	/// four as damage stages.
	/// </summary>
	public List<GameObject> picPoints = new List<GameObject>();

	public ParticleSystem effect;
	public ParticleSystem destroyEffect;
	public SoundsCtrl soundsCtrl;
	public bool isSetData;
	public int curNum;
	public bool isGold;
	public GameObject curPic;
	/// <summary>
	/// Starting hit counts by SetData index: slot 0 is 0, and slots 1 to 5 come from Parameter26 to
	/// Parameter30 in Start.
	/// </summary>
	public List<int> pointNum = new List<int>();

	public PointsCtrl pointsCtrlMgr;
	/// <summary>
	/// 特殊属性委托
	/// </summary>
	private SpecialAttributeEvent DelSpecAttriEvent;
	private bool isPlayDestroy;
	public bool isAlreadyDestroy;
	private bool isExcuteFission;
	/// <summary>
	/// 当前特殊属性图标
	/// </summary>
	private GameObject specialAttributePic;
	private SpecialAttribute curSpecialAttribute;
	/// <summary>
	/// Setting this also runs ExcuteSpecialAttributeSet, so None removes the icon and handler, and
	/// any other value spawns a new icon.
	/// </summary>
	public SpecialAttribute CurSpecialAttribute 
	{
		get{return curSpecialAttribute;}
		set{curSpecialAttribute = value;
			ExcuteSpecialAttributeSet();
		}
	}

	public void SetSpecialAttribute(SpecialAttribute sa)
	{
		// Only a point with no attribute and an enabled collider takes one. The property is
		// assigned before the handler, so the icon exists first.
		if (CurSpecialAttribute == SpecialAttribute.None && collider.enabled)
		{
			CurSpecialAttribute = sa;
			switch(CurSpecialAttribute)
			{
				case SpecialAttribute.None:
					break;
				case SpecialAttribute.Fission:
					// Resets the guard so the new fission handler can clone a ball once.
					isExcuteFission = false;
					DelSpecAttriEvent = FissionEvent;
					break;
				case SpecialAttribute.Blast:
					DelSpecAttriEvent = BlastEvent;
					break;
				case SpecialAttribute.Rage:
					DelSpecAttriEvent = RageEvent;
					break;
				case SpecialAttribute.Organ:
					DelSpecAttriEvent = OrganEvent;
					break;
				default:
					break;
			}
		}
	}

	private void ExcuteSpecialAttributeSet()
	{
		if (CurSpecialAttribute == SpecialAttribute.None)
		{
			CancellationSpecialAttribute();
		}
		else
		{
			// The icon path is the base path plus the enum name, placed under this point's parent
			// and slightly offset in z.
			specialAttributePic = MelreriaTools.IRbyLocalPos(MelreriaTools_PathMgr.PointSpAtPicPath + 
		                               CurSpecialAttribute.ToString(),gameObject.transform.parent,new Vector3(0,-0.01f,-5),true);
		}
	}

	/// <summary>
	/// 注销当前的特殊属性
	/// </summary>
	private void CancellationSpecialAttribute()
	{
		// The handler is only cleared when an icon exists, which holds for any attribute set
		// through the setter.
		if (specialAttributePic != null)
		{
			Debuger.Deb.Log("注销了特殊属性事件");
			Destroy(specialAttributePic);
			specialAttributePic = null;
			DelSpecAttriEvent = null;
		}
	}


	void Start () 
	{
		if (soundsCtrl == null)
		{
			GameObject so = GameObject.FindGameObjectWithTag("Sounds");
			soundsCtrl = so.GetComponent<SoundsCtrl>();
		}
		effect.Stop();
		pointNum.Clear();
		pointNum.Add(0);
		pointNum.Add((int)(PlayerDataCtrl.Instance.parameterTemplate.Parameter26));
		pointNum.Add((int)(PlayerDataCtrl.Instance.parameterTemplate.Parameter27));
		pointNum.Add((int)(PlayerDataCtrl.Instance.parameterTemplate.Parameter28));
		pointNum.Add((int)(PlayerDataCtrl.Instance.parameterTemplate.Parameter29));
		pointNum.Add((int)(PlayerDataCtrl.Instance.parameterTemplate.Parameter30));
	}

	void Update () 
	{
		// Gold points have no count, so only prepared non-gold points refresh their picture each
		// frame.
		if (!isGold)
		{
			if (isSetData)
				SetPicForNum();
		}
	}

	public void SetData(int index, PointsCtrl pointsCtrl)
	{
		pointsCtrlMgr = pointsCtrl;
		if (curPic != null)
		{
			curPic.SetActive(false);
		}
			
		// index is 1-based: index 3 shows picPoints[2]. An index with no matching picture hides
		// them all and does not add the point to listRealPoints.
		for(int i=0;i<picPoints.Count;i++)
		{
			if ((i+1) == index)
			{
				picPoints[i].SetActive(true);
				curPic = picPoints[i];
				pointsCtrlMgr.listRealPoints.Add(this);
			}
			else
			{
				picPoints[i].SetActive(false);
			}
		}
		// Index 6 marks a gold point and leaves curNum as it was. Any other index reads pointNum,
		// so it must be 0 to 5.
		if (index == 6)
		{
			isGold = true;
		}
		else
		{
			curNum = pointNum[index];
		}
		collider.enabled = true;
		isSetData = true;
	}

	public void SetPicForNum()
	{
		// Negative counts act as 0. Only 0, 1, 4, 7 and 10 change anything: a count dropping from
		// 5 to 4 swaps to picPoints[1], while 5 or 6 keep the current picture.
		switch(Mathf.Max(curNum, 0))
		{
		case 0:
			if (curPic != null)
			{
				curPic.SetActive(false);
				curPic = null;
				destroyEffect.Play();
				Debuger.Deb.Log("被撞击破坏！" + curNum);
				isAlreadyDestroy = true;
			}
			// With a count of 0 the collider stays off, so later hits and SetSpecialAttribute no
			// longer apply.
			collider.enabled = false;
			break;
		case 1:
			if (curPic != null && curPic != picPoints[0])
			{
				curPic.SetActive(false);
				picPoints[0].SetActive(true);
				curPic = picPoints[0];
			}
			break;
		case 4:
			if (curPic != null && curPic != picPoints[1])
			{
				curPic.SetActive(false);
				picPoints[1].SetActive(true);
				curPic = picPoints[1];
			}
			break;
		case 7:
			if (curPic != null && curPic != picPoints[2])
			{
				curPic.SetActive(false);
				picPoints[2].SetActive(true);
				curPic = picPoints[2];
			}
			break;
		case 10:
			if (curPic != null && curPic != picPoints[3])
			{
				curPic.SetActive(false);
				picPoints[3].SetActive(true);
				curPic = picPoints[3];
			}
			break;
		}
	}

	private delegate void SpecialAttributeEvent(Collision collision);

	/// <summary>
	/// 摧毁执行处理
	/// </summary>
	private void DestroyHandle()
	{
		isPlayDestroy = true;
		isAlreadyDestroy = true;
		destroyEffect.Play();
		if (curPic != null)
		{
			curPic.SetActive(false);
		}
		collider.enabled = false;
		SoundsCtrl.Instance.PlaySound("5005");
	}

	void OnCollisionEnter(Collision collision)  
	{
		// Expects the colliding object to have an EffectPos child holding FireBallCtrl.
		FireBallCtrl fbs = collision.transform.FindChild("EffectPos").gameObject.GetComponent<FireBallCtrl>();
		if (fbs.isFire || fbs.IsSpecialFire)
		{
			DestroyHandle();
		}

		// Only a velocity component above 60 in the positive direction counts as a hard hit. Fire
		// balls just play the sound here, having destroyed the point above, while other balls take
		// one from curNum, e.g. 4 becomes 3.
		if(collision.gameObject.rigidbody.velocity.x > 60 || 
		   collision.gameObject.rigidbody.velocity.y > 60|| 
		   collision.gameObject.rigidbody.velocity.z > 60)
			{
				SoundsCtrl.Instance.PlaySound("1008");
				if (fbs.isFire || fbs.IsSpecialFire){}
				else
				{
					if (!isGold)
						curNum--;
					SoundsCtrl.Instance.PlaySound("1008");
					if (!effect.gameObject.activeSelf)
						effect.gameObject.SetActive(true);
					effect.Play();
				}
			}

		//特殊属性处理
		if (CurSpecialAttribute != SpecialAttribute.None)
		{
			// Runs after the damage above. Setting the attribute back to None inside the handler
			// clears the handler too.
			if (DelSpecAttriEvent != null)
			{
				DelSpecAttriEvent(collision);
			}
		}
	}

	/// <summary>
	/// 特殊属性：怒气
	/// </summary>
	private void RageEvent(Collision collision)
	{
		Debuger.Deb.Log("特殊属性：怒气");
		FireBallCtrl fbs = collision.transform.FindChild("EffectPos").gameObject.GetComponent<FireBallCtrl>();
		// Flags the hitting ball as special fire, so its later hits destroy points.
		fbs.IsSpecialFire = true;
		CurSpecialAttribute = SpecialAttribute.None;
	}

	/// <summary>
	/// 特殊属性：机关
	/// </summary>
	private void OrganEvent(Collision collision)
	{
		Debuger.Deb.Log("特殊属性：机关");
		// Replaces each missGroups card's item with an Obstruct_Miss icon, destroying any earlier
		// item first.
		foreach(CardsManager cardsM in pointsCtrlMgr.gameRunTimeCtrl.cardsMaster.missGroups)
		{
			if (cardsM.SpecialAttributeItem != null)
			{
				Destroy(cardsM.SpecialAttributeItem);
				cardsM.SpecialAttributeItem = null;
			}
			cardsM.SpecialAttributeItem = MelreriaTools.IRbyLocalPos
				(MelreriaTools_PathMgr.PointSpAtPicPath + "Obstruct_Miss",cardsM.transform,new Vector3(0,81,7),true);
		}
		CurSpecialAttribute = SpecialAttribute.None;
	}

	/// <summary>
	/// 特殊属性事件：分裂
	/// </summary>
	/// <param name="collision">Collision.</param>
	private void FissionEvent(Collision collision)
	{
		if (!isExcuteFission)
		{
			// Clones the hitting ball at its position under the same parent and flags the copy as
			// a fission ball.
			GameObject ball = MelreriaTools.IR(collision.gameObject,collision.gameObject.transform.parent,
				                                       collision.transform.position,false);
			FireBallCtrl fbs = ball.transform.FindChild("EffectPos").gameObject.GetComponent<FireBallCtrl>();
			fbs.IsFissionBall = true;
			CurSpecialAttribute = SpecialAttribute.None;
			isExcuteFission = true;
		}
	}

	/// <summary>
	/// 特殊属性事件：爆破
	/// </summary>
	/// <param name="collision">Collision.</param>
	private void BlastEvent(Collision collision)
	{
		DestroyHandle();
		// Zeroing the count keeps SetPicForNum, called from Update, in its destroyed case for a
		// non-gold point.
		curNum = 0;
		CurSpecialAttribute = SpecialAttribute.None;
	}
}
