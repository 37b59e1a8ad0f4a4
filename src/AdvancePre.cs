/*
 * Drives the advance panel. SetData fills attack and life, the level requirement and the item and
 * gold costs from the advance template for the current stage. CheckMeetConditions colours each
 * cost against the player's stock. The advance button either opens a FastBuyAdvance box for the
 * shortfall or sends a level-up request. The reply handler, registered in Start and removed in
 * OnDestroy, plays the effects and recolours the costs. Until SetRightInfo runs, the costs the
 * button checks are zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AdvancePre : MWGUIPageMobile
{
	public UIButton m_btnAdvance;

	public TextMesh m_needLv;

	public TextMesh m_needLv2;

	private uint needItem1;

	private uint needItem2;

	/// <summary>
	/// Setting the cost also writes its label, so the shown text and the value checked in
	/// CheckMeetConditions stay in step.
	/// </summary>
	public uint NeedItem1
	{
		get
		{
			return needItem1;
		}
		set
		{
			needItem1 = value;
			m_needItem1.text = value.ToString();
		}
	}

	public uint NeedItem2
	{
		get
		{
			return needItem2;
		}
		set
		{
			needItem2 = value;
			m_needItem2.text = value.ToString();
		}
	}

	public TextMesh m_currAtt;

	public TextMesh m_nextAtt;

	public TextMesh m_curLife;

	public TextMesh m_nextLife;

	public TextMesh m_needItem1;

	public TextMesh m_needItem2;

	public TextMesh m_warning;

	public FastBuyAdvance m_fastBuyAdvP;

	public Transform planePos;

	private FastBuyAdvance m_fastBuyAdv;

	public GameObject m_info;

	public UI_Advance m_advance;

	/// <summary>
	/// Copies used by the button handler and passed to the quick-buy box; SetRightInfo fills them
	/// from the same template as NeedItem1 and NeedItem2.
	/// </summary>
	private int m_itemID1;

	private int m_itemCnt1;

	private int m_itemPrice1;

	private int m_itemCnt2;

	public GameObject m_advancePic;

	public GameObject m_advancePicG;

	public GameObject m_objAdvanceG;

	public GameObject m_objAdvance;

	protected override void Awake()
	{
		base.Awake();
		m_needLv.text = string.Empty;
		m_curLife.text = string.Empty;
		m_nextLife.text = string.Empty;
		m_currAtt.text = string.Empty;
		m_nextAtt.text = string.Empty;
		m_needItem1.text = string.Empty;
		m_needItem2.text = string.Empty;
		m_warning.text = string.Empty;
	}

	protected override void Start()
	{
		base.Start();
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ExLevelUpRelt>(CMsg_GTC_ExLevelUpReltCallBack));
		m_btnAdvance.SetValueChangedDelegate(delegate
		{
			// Disables the button for one second to block repeated presses.
			StartCoroutine("SafeAdvanceBtn");
			MusicCtrl1.Instance.PlayButtonSound();
			// A shortfall of item 1001 or of gold opens the quick-buy box; only when both are
			// covered is the level-up request sent.
			if (PlayerDataCtrl.Instance.GetItemCountByID(1001) < m_itemCnt1 || PlayerDataCtrl.Instance.m_unGold < m_itemCnt2)
			{
				m_fastBuyAdv = MelreriaTools.IR(m_fastBuyAdvP.gameObject, base.transform, planePos.position).GetComponent<FastBuyAdvance>();
				// The box calls this once after its purchase reply, so the cost colours follow the
				// new stock.
				m_fastBuyAdv.FunBuyAfterHandler = CheckMeetConditions;
				int num = m_itemCnt1 - PlayerDataCtrl.Instance.GetItemCountByID(1001);
				int num2 = m_itemCnt2 - PlayerDataCtrl.Instance.m_unGold;
				// Only one shortfall is clamped. For example, needing 3 items with 1 held and 500
				// gold with 800 held gives num 2 and num2 -300, which becomes 0. When num is
				// clamped, num2 passes as computed.
				if (num <= 0)
				{
					num = 0;
				}
				else if (num2 <= 0)
				{
					num2 = 0;
				}
				Debuger.Deb.Log(num2);
				m_fastBuyAdv.SetData(m_itemID1, m_itemPrice1, num, num2);
			}
			else
			{
				CMsg_CTG_ExLevelUpReq cMsg_CTG_ExLevelUpReq = new CMsg_CTG_ExLevelUpReq();
				NetworkMaster.Instance.SendMsg(cMsg_CTG_ExLevelUpReq);
			}
		});
		CheckMeetConditions();
	}

	private IEnumerator SafeAdvanceBtn()
	{
		m_btnAdvance.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		yield return new WaitForSeconds(1f);
		m_btnAdvance.SetControlState(UIButton.CONTROL_STATE.NORMAL);
	}

	private void CMsg_GTC_ExLevelUpReltCallBack(string peerId, CMsg_GTC_ExLevelUpRelt message)
	{
		// The tutorial step advances on any reply, before the result is read.
		if (GuiderManager.Instance.level10AdvanceGuider == GuiderManager.Level10AdvanceGuider.TEN_ADVANCE)
		{
			GuiderManager.Instance.NextGuider();
		}
		// Result 1 plays the advance sound and effects and 0 only logs; the colours refresh either
		// way.
		if (message.m_uResult == 1)
		{
			MusicCtrl1.Instance.AdvancePlaySound();
			m_advance.SetAdvanceEffect();
			m_advance.SetAdvaneToState();
		}
		else if (message.m_uResult == 0)
		{
			Debuger.Deb.LogWarning("GTC_ExLevelUpRelt_Failed!");
		}
		CheckMeetConditions();
	}

	public void SetData(int currStage, int curJob, int curLv)
	{
		// Stages 0 to 9 show the info block; from stage 10 it is hidden and a warning text is
		// shown.
		if (currStage < 10)
		{
			m_info.SetActive(true);
			m_warning.text = string.Empty;
			int unAttack = PlayerDataCtrl.Instance.m_unAttack;
			int unBlood = PlayerDataCtrl.Instance.m_unBlood;
			m_currAtt.text = unAttack.ToString();
			m_curLife.text = unBlood.ToString();
			int key = curJob * 1000 + PlayerDataCtrl.Instance.m_unLevel;
			JobAttributeTemplate jobAttTplt = DataManager.GetJobAttTplt((uint)key);
			AdvanceTemplate advanceTplt = DataManager.GetAdvanceTplt((byte)currStage);
			AdvanceTemplate advanceTplt2 = DataManager.GetAdvanceTplt((byte)(currStage + 1));
			m_nextLife.text = "10%";
			m_nextAtt.text = "10%";
			// An unmet level goes to m_needLv2 and a met one to m_needLv, with the other cleared,
			// so one label shows.
			if (advanceTplt.needlevel > PlayerDataCtrl.Instance.m_unLevel)
			{
				m_needLv2.text = TextManager.Instance.GetString(39) + "  " + advanceTplt.needlevel + TextManager.Instance.GetString(40);
				m_needLv.text = string.Empty;
			}
			else
			{
				m_needLv.text = TextManager.Instance.GetString(39) + "  " + advanceTplt.needlevel + TextManager.Instance.GetString(40);
				m_needLv2.text = string.Empty;
			}
			SetRightInfo(advanceTplt, curLv, currStage);
		}
		else
		{
			m_info.SetActive(false);
			m_warning.text = TextManager.Instance.GetString(38);
		}
		CheckMeetConditions();
	}

	private void CheckMeetConditions()
	{
		if (PlayerDataCtrl.Instance.GetItemCountByID(1001) < NeedItem1)
		{
			m_needItem1.color = Color.red;
		}
		else
		{
			m_needItem1.color = Color.white;
		}
		if (PlayerDataCtrl.Instance.m_unGold < NeedItem2)
		{
			m_needItem2.color = Color.red;
		}
		else
		{
			m_needItem2.color = Color.white;
		}
	}

	/// <summary>
	/// Also toggles the level-gated objects on curLv and enables the advance button only below
	/// stage 6.
	/// </summary>
	private void SetRightInfo(AdvanceTemplate data, int curLv, int currStage)
	{
		NeedItem1 = data.itemNum;
		NeedItem2 = data.gold;
		m_itemID1 = (int)data.itemID;
		m_itemCnt1 = (int)data.itemNum;
		m_itemPrice1 = (int)DataManager.GetItemTplt(data.itemID).Price;
		m_itemCnt2 = (int)data.gold;
		if (curLv >= data.needlevel)
		{
			m_objAdvanceG.SetActive(false);
			m_objAdvance.SetActive(true);
		}
		else
		{
			m_objAdvanceG.SetActive(true);
			m_objAdvance.SetActive(false);
		}
		if (currStage >= 6)
		{
			m_btnAdvance.controlIsEnabled = false;
		}
		else
		{
			m_btnAdvance.controlIsEnabled = true;
		}
		CheckMeetConditions();
	}

	private void Update()
	{
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ExLevelUpRelt>(CMsg_GTC_ExLevelUpReltCallBack));
	}
}
