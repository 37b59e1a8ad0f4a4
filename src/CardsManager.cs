/*
 * Lets a lane card react to balls entering its trigger. It detects repeat hits on the same card id
 * to raise a combo count, reports each hit to cardsMaster and plays floating text. Balls hitting a
 * card whose cardID is 13 are buffered and replayed later by SendMessageToGameRunTimeCtrl. Update
 * keeps the hue shift and picture cycling in step with the combo count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CardsManager : MonoBehaviour
{
	/// <summary>
	/// Compared with cardsMaster.lastNum: a hit counts toward the combo only when this id matches
	/// the id stored by the previous hit.
	/// </summary>
	public int id;
	public CardsMaster cardsMaster;
	public List<GameObject> things = new List<GameObject>();
	public int group;			//车道
	public int cardID;			//球类型  时间 速度 伤害 经验
	public Transform effectPos;
	public CardCtrl curCardCtrl;
	public List<string> saveTempBallName = new List<string>();
	//文字特效
	public List<Texture2D> pics = new List<Texture2D>();
	public TextMesh text;
	public bool isStop;
	public GameObject SpecialAttributeItem;
	//连续着色器
	public GameObject cardEffect;
	/// <summary>
	/// Combo count for this card; this class only increments it, and Update stops the picture
	/// cycling once it reads 0.
	/// </summary>
	public int cardEffectNum;

	//闪烁图片效果
	public int flag;

	//连击文字
	public TextMesh comb;

	//百分百美术ui
	public static bool isCombThird = false;
	public Transform comb3EffectPos;
	public GameObject comb3Effect;

	//文字的颜色
	private Color red =Color.red;
	private Color green = Color.green;
	private Color yellow = Color.yellow;
	private Color gold = new Color(0.9137255f,0.5058824f,0.06666667f);

	public CardTipsBtnCtrl cardTipsCtrl;
	//关卡卡片ID
	private int cardInternalID;
	/// <summary>
	/// The setter pushes the new value to cardTipsCtrl, so that reference must be assigned before
	/// the property is set.
	/// </summary>
	public int CardInternalID
	{
		get{ return cardInternalID;}
		set{ cardInternalID = value;
			cardTipsCtrl.SetTipsText(cardInternalID);}
	}

	void Start ()
	{
		SetCardEffect();
	}

	void Update ()
	{
		// At 0, a running picture cycle is cancelled and the hue reset once; at any other count,
		// ShowNextPic is kept repeating every 0.2 s with no initial delay.
		if(cardEffectNum == 0)
		{
			if(IsInvoking("ShowNextPic"))
			{
				CancelInvoke("ShowNextPic");
				SetCardEffect();
			}
		}
		else
		{
			if(!IsInvoking("ShowNextPic"))
			{
				InvokeRepeating("ShowNextPic",0,0.2f);
			}	
			SetCardEffect();
		}
	}
	//闪烁setpos
	public void SetCardEffect()
	{
		// Maps the combo count to hue: 0 gives 0, 1 to 3 give count/3 (2 gives about 0.667), and
		// anything above 3 is clamped to 1.
		if(cardEffectNum == 0)
		{
			cardEffect.renderer.material.SetFloat("_HueShift",0);
		}
		else if(cardEffectNum <= 3)
		{
			cardEffect.renderer.material.SetFloat("_HueShift",(float)cardEffectNum/3);	
		}
		else
			cardEffect.renderer.material.SetFloat("_HueShift",1);
	}
	//change pic
	public void ShowNextPic()
	{
		// Wraps the index, so with three pictures the order is 0, 1, 2, 0, …
		if(flag >= pics.Count)
			flag = 0;
		cardEffect.renderer.material.mainTexture = pics[flag] as Texture;
		flag++;
	}

	void OnTriggerEnter(Collider other)
	{
		// Every entering ball is pushed downward, even one that was already counted.
		other.gameObject.rigidbody.velocity = new Vector3(0,-10,0);
		//判断是否触发
		BallCtrl bc = other.gameObject.GetComponent<BallCtrl>();
		// isTouch is cleared so each ball is processed once; a ball arriving with it false stops
		// here.
		if(bc.isTouch)
			bc.isTouch = false;
		else
			return ;

		//msg
		if(cardID != 13)
		{
			// Card ids 0, 10, 11 and 12 break the combo by resetting lastNum to 0.
			if(cardID == 0 || cardID == 10 || cardID == 11 || cardID == 12)		//一帽子怪或者冷血怪物清空连击	-------------连击
			{
				cardsMaster.ChangeLastNum(0);
			}
			else if(BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Challenge && 
				BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Plunder &&
				BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Revenge)
			{
				//连击加成
				if(id == cardsMaster.lastNum)
				{
					// Outside Challenge, Plunder and Revenge modes, a second hit on card 2 raises
					// the count to 1 and shows "+20%" after 0.5 s.
					cardsMaster.AddCombNum();
					cardEffectNum ++;
					if(cardEffectNum > 0)
					{
						StartCoroutine(ShowComb(cardEffectNum));
						if(cardEffectNum >= 3)
						{
							// isCombThird is true only at exactly 3 and cleared from 4 on, but
							// Comb3Init still runs for every count of 3 or more.
							if(cardEffectNum == 3)
								isCombThird = true;
							else
								isCombThird = false;
							cardsMaster.Comb3Init(group);
						}
					}
				}
				else
				{
					isCombThird = false;
					// A hit on a different card starts a new chain by storing this id.
					cardsMaster.ChangeLastNum(id);
				}
			}

			// Receives the combo count after any increment from this hit.
			cardsMaster.MsgBallChoose(other.name,cardID,effectPos,cardEffectNum);

			ShowText(cardID,other.name);

			if(curCardCtrl.curMoveStop)							//-------------玩家地位
			{
				curCardCtrl.SetCardStartMove();
			}
		}
		else
		{
			// Only the name is stored; nothing is reported until SendMessageToGameRunTimeCtrl. The
			// card restarts moving only when curCardCtrl.randomNum is 13.
			saveTempBallName.Add(other.name);
			if(curCardCtrl.randomNum == 13)
			{
				curCardCtrl.SetCardStartMove();
			}
		}
	}
	public void Init()
	{

	}
	/// <summary>
	/// type indexes things: only that child is activated and becomes curCardCtrl; an index outside
	/// the list deactivates all children and leaves curCardCtrl unchanged.
	/// </summary>
	public void ChooseType(int type)
	{
		group = type;							//车道颜色

		for(int i = 0; i < things.Count; i++)
		{
			if(i == type)
			{
				things[i].SetActive(true);
				curCardCtrl = things[i].GetComponent<CardCtrl>();

				// With typeId -1, cardID is copied from the new child after 0.2 s; the comb3
				// effect is skipped on that path.
				if(PlayerDataCtrl.Instance.typeId == -1)
				{
					StartCoroutine(WaitToGetID());						//-------------玩家地位
				}
				else if(isCombThird)
				{
					ShowComb3Effect();
				}
			}
			else
			{
				things[i].SetActive(false);
			}
		}
	}
	//把保存的消息发送出去
	public void SendMessageToGameRunTimeCtrl()
	{
		// Buffered balls are replayed with the card's current cardID and mode, applying the same
		// combo rules as OnTriggerEnter.
		foreach(string name in saveTempBallName)
		{
			if(cardID != 0 && cardID != 10 && cardID != 11 && cardID != 12 &&
				BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Challenge && 
				BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Plunder&&
				BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Revenge)
			{
				if(id == cardsMaster.lastNum)
				{
					cardEffectNum ++;
					cardsMaster.AddCombNum();
					if(cardEffectNum > 0)
					{
						if(cardEffectNum >= 3)
						{
							if(cardEffectNum == 3)
								isCombThird = true;
							else
								isCombThird = false;
							cardsMaster.Comb3Init(group);
						}
						StartCoroutine(ShowComb(cardEffectNum));
					}
				}
				else
				{
					isCombThird = false;
					cardsMaster.ChangeLastNum(id);
				}
			}
			cardsMaster.MsgBallChoose(name,cardID,effectPos,cardEffectNum);
			ShowText(cardID,name);
		}
		// Cleared after the loop so each buffered ball is reported once.
		saveTempBallName.Clear();
	}
	//show comb
	public IEnumerator ShowComb(int num)
	{
		// num is fixed at start, so later combo changes do not alter the text: 1 gives +20%, 2
		// gives +30%, and any other value gives +50%.
		yield return new WaitForSeconds(0.5f);
		if(num == 1)
		{
			comb.text = "+20%";
			comb.gameObject.animation.Play();
			SoundsCtrl.Instance.PlayCombSound(10);
		}
		else if(num == 2)
		{
			comb.text = "+30%";
			comb.gameObject.animation.Play();
			SoundsCtrl.Instance.PlayCombSound(11);
		}
		else 
		{
			comb.text = "+50%";
			comb.gameObject.animation.Play();
			SoundsCtrl.Instance.PlayCombSound(12);

		}
		comb.GetComponent<CombAndXCtrl>().ShowComb(num);
	}
	//show text
	public void ShowText(int num,string ballName)
	{
		//提示文字
		int index = 0;
		// Any ball name not listed leaves index at 0.
		switch(ballName)
		{
		case "Blue(Clone)":
			index = 1;
			break;
		case "Purple(Clone)":
			index = 2;
			break;
		case "Red(Clone)":
			index = 3;
			break;
		}
		// Ids 1–3 and 7–9 show 1, 2 or 5 as numbers; ids 4–6 show blood 1–3; ids 10–12 show Nuqi
		// 1–3 without the ball index; any other id, such as 0 or 13, shows nothing.
		switch(num)
		{
		case 1:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowNum(1,index);
			text.gameObject.animation.Play();
			break;
		case 2:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowNum(2,index);
			text.gameObject.animation.Play();
			break;
		case 3:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowNum(5,index);
			text.gameObject.animation.Play();
			break;
		case 4:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowBlood(1,index);
			text.gameObject.animation.Play();
			break;
		case 5:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowBlood(2,index);
			text.gameObject.animation.Play();
			break;
		case 6:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowBlood(3,index);
			text.gameObject.animation.Play();
			break;
		case 7:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowNum(1,index);
			text.gameObject.animation.Play();
			break;
		case 8:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowNum(2,index);
			text.gameObject.animation.Play();
			break;
		case 9:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowNum(5,index);
			text.gameObject.animation.Play();
			break;
		case 10:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowNuqi(1);
			text.gameObject.animation.Play();
			break;
		case 11:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowNuqi(2);
			text.gameObject.animation.Play();
			break;
		case 12:
			text.text = string.Empty;
			text.GetComponent<CombAndXCtrl>().ShowNuqi(3);
			text.gameObject.animation.Play();
			break;
		}
	}

	IEnumerator WaitToGetID()
	{
		// Hits before this delay ends still use the previous cardID.
		yield return new WaitForSeconds(0.2f);
		cardID = curCardCtrl.cardID;
	}

	//----------------- 百分百美术ui --------------------
	public void ShowComb3Effect()
	{
		// Each call creates another instance, placed at the anchor's origin with unit scale.
		GameObject effect = Instantiate(comb3Effect) as GameObject;
		effect.transform.parent = comb3EffectPos;
		effect.transform.localPosition = Vector3.zero;
		effect.transform.localScale = Vector3.one;
	}
}
