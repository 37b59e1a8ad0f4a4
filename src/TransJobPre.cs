/*
 * Runs the job-change panel. SetData records the job, level and stage, writes the fixed costs (one
 * item 6001 and 1000000 gold labelled with item 8001's name) and gates the change button at level
 * 30. The change button opens a FastBuyAdvance box for a shortfall or sends a type 0 request. The
 * reply starts a timed roulette in Update that cycles five job icons, settles on the returned race
 * and shows the attack and life comparison in the third info panel. OK sends a type 1 request and
 * clears the worn fashion; Cancel returns to the first panel.
 */
using UnityEngine;

public class TransJobPre : MWGUIPageMobile
{
	public UIButton m_btnTransJob;

	public TextMesh m_needLv;

	public TextMesh m_needLv2;

	public TextMesh m_needItem1;

	public TextMesh m_needItem2;

	public TextMesh m_currAtt;

	public TextMesh m_nextAtt;

	public TextMesh m_currLife;

	public TextMesh m_nextLife;

	/// <summary>
	/// Roulette timing: one icon step per 0.1 s, 1.8 s of free cycling, then up to 0.5 s stepping
	/// towards the result.
	/// </summary>
	private float SPACETIME = 0.1f;

	private float MAXPLAYANMITIME = 1.8f;

	private float MAXGOANMITIME = 0.5f;

	public UIPicture m_upAtt;

	public UIPicture m_downAtt;

	public UIPicture m_upLife;

	public UIPicture m_downLife;

	public UIButton m_btnOK;

	public UIButton m_btnCancel;

	/// <summary>
	/// The reply handler plays the change effect only when this is false, meaning the change button
	/// sent the last request rather than OK.
	/// </summary>
	private bool m_isBtnOK = true;

	/// <summary>
	/// Fixed costs; SetColor checks the same numbers written as literals.
	/// </summary>
	private int m_itemID1 = 6001;

	private int m_itemCnt1 = 1;

	private int m_itemCnt2 = 1000000;

	public FastBuyAdvance m_fastBuyAdvP;

	public Transform planePos;

	private FastBuyAdvance m_fastBuyTran;

	public GameObject m_info1;

	public GameObject m_info2;

	public GameObject m_info3;

	private int m_itemPrice1;

	private bool m_bRecordTime;

	private float m_time;

	private float m_deltaTime;

	private float m_deltaTimeGo;

	/// <summary>
	/// 1-based race from the reply; icon m_lastSel - 1 is where the roulette ends.
	/// </summary>
	public int m_lastSel;

	private int m_index;

	private int m_lastJob;

	private int m_curLv;

	private int m_curStage;

	public bool m_bOver;

	public bool m_bCancel;

	public UI_Advance m_advance;

	public GameObject m_transJobPic;

	public GameObject m_transJobPicG;

	public UIPicture[] m_jobSel = new UIPicture[5];

	protected override void Awake()
	{
		base.Awake();
		m_needLv.text = string.Empty;
		m_currAtt.text = string.Empty;
		m_nextAtt.text = string.Empty;
		m_currLife.text = string.Empty;
		m_currAtt.text = TextManager.Instance.GetString(20);
		m_nextAtt.text = TextManager.Instance.GetString(21);
		m_nextLife.text = string.Empty;
		m_needItem1.text = string.Empty;
		m_needItem2.text = string.Empty;
	}

	protected override void Start()
	{
		base.Start();
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ChangeLiveRelt>(CMsg_GTC_ChangeLiveReltCallBack));
		m_btnOK.SetValueChangedDelegate(delegate
		{
			MusicCtrl1.Instance.PlayButtonSound();
			CMsg_CTG_ChangeLiveReq cMsg_CTG_ChangeLiveReq = new CMsg_CTG_ChangeLiveReq();
			cMsg_CTG_ChangeLiveReq.m_unType = 1;
			NetworkMaster.Instance.SendMsg(cMsg_CTG_ChangeLiveReq);
			m_isBtnOK = true;
			// The worn fashion's entry is copied out, its state set to 0 and written back at the
			// same index by remove then insert, keeping list order.
			for (int i = 0; i < PlayerDataCtrl.Instance.fashions.Count; i++)
			{
				if (PlayerDataCtrl.Instance.fashions[i].m_unFashionID == PlayerDataCtrl.Instance.curFashion)
				{
					SFashionInfo value = PlayerDataCtrl.Instance.fashions[i];
					value.m_uState = 0;
					PlayerDataCtrl.Instance.fashions.RemoveAt(i);
					PlayerDataCtrl.Instance.fashions.Insert(i, value);
				}
			}
			PlayerDataCtrl.Instance.curFashion = 0;
			SetColor();
		});
		m_btnCancel.SetValueChangedDelegate(delegate
		{
			MusicCtrl1.Instance.PlayButtonSound();
			SetInfoState(1);
			m_bCancel = true;
			m_advance.SetTransEffect(false);
			m_advance.SetBtnNoClick(true);
			SetColor();
		});
		m_btnTransJob.SetValueChangedDelegate(delegate
		{
			// Hidden while a request is pending; the reply handler shows it again, or it returns
			// at once when the quick-buy box opens instead.
			m_btnTransJob.gameObject.SetActive(false);
			MusicCtrl1.Instance.PlayButtonSound();
			if (PlayerDataCtrl.Instance.GetItemCountByID(6001) < m_itemCnt1 || PlayerDataCtrl.Instance.m_unGold < m_itemCnt2)
			{
				m_fastBuyTran = Object.Instantiate(m_fastBuyAdvP, planePos.position, Quaternion.identity) as FastBuyAdvance;
				m_fastBuyTran.transform.parent = base.transform;
				int num = m_itemCnt1 - PlayerDataCtrl.Instance.GetItemCountByID(6001);
				int num2 = m_itemCnt2 - PlayerDataCtrl.Instance.m_unGold;
				// As in the advance panel, a non-positive item shortfall becomes 0, otherwise a
				// negative gold shortfall does.
				if (num <= 0)
				{
					num = 0;
				}
				else if (num2 <= 0)
				{
					num2 = 0;
				}
				m_fastBuyTran.SetData(m_itemID1, m_itemPrice1, num, num2);
				m_fastBuyTran.FunBuyAfterHandler = SetColor;
				m_btnTransJob.gameObject.SetActive(true);
			}
			else
			{
				CMsg_CTG_ChangeLiveReq cMsg_CTG_ChangeLiveReq = new CMsg_CTG_ChangeLiveReq();
				cMsg_CTG_ChangeLiveReq.m_unType = 0;
				NetworkMaster.Instance.SendMsg(cMsg_CTG_ChangeLiveReq);
				m_isBtnOK = false;
			}
		});
	}

	private void CMsg_GTC_ChangeLiveReltCallBack(string peerId, CMsg_GTC_ChangeLiveRelt message)
	{
		if (message.m_uResult == 1)
		{
			if (!m_isBtnOK)
			{
				m_advance.SetTransEffect(true);
				m_advance.SetBtnNoClick(false);
			}
			// Race 6 skips the roulette and returns to the first panel. Any other race starts it,
			// unless it is running, by hiding all icons and stamping the start time. m_deltaTime
			// starts at SPACETIME so the first frame steps at once.
			if (message.m_uRace != 6)
			{
				SetInfoState(2);
				m_lastSel = message.m_uRace;
				if (!m_bRecordTime)
				{
					AllIconReset();
					m_bRecordTime = true;
					m_time = Time.time;
					m_deltaTime = SPACETIME;
					m_deltaTimeGo = 0f;
					m_index = 0;
				}
			}
			else
			{
				SetInfoState(1);
				m_advance.SetBtnNoClick(true);
			}
		}
		else if (message.m_uResult == 0)
		{
			Debuger.Deb.LogWarning("GTC_ChangeLiveRelt_Failed!");
		}
		m_btnTransJob.gameObject.SetActive(true);
	}

	/// <summary>
	/// Shows only icon m_index and advances m_index, wrapping 4 to 0. With bGo true it stops once
	/// m_index + 1 equals m_lastSel; e.g. m_lastSel 3 settles on index 2.
	/// </summary>
	private void PlayAnim(bool bGo)
	{
		var list = new System.Collections.Generic.List<int>();
		if (bGo)
		{
			if (m_index + 1 != m_lastSel)
			{
				m_jobSel[m_index].Hide(false);
				list.Add(m_index);
				if (m_index == 4)
				{
					m_index = 0;
				}
				else
				{
					m_index++;
				}
			}
			else
			{
				list.Add(m_index);
				m_jobSel[m_index].Hide(false);
			}
		}
		else
		{
			m_jobSel[m_index].Hide(false);
			list.Add(m_index);
			if (m_index == 4)
			{
				m_index = 0;
			}
			else
			{
				m_index++;
			}
		}
		for (int i = 0; i < 5; i++)
		{
			if (!list.Contains(i))
			{
				m_jobSel[i].Hide(true);
			}
		}
	}

	/// <summary>
	/// 0 hides all three info panels; 1, 2 and 3 show only the matching one.
	/// </summary>
	private void SetInfoState(int index)
	{
		switch (index)
		{
		case 0:
			m_info1.SetActive(false);
			m_info2.SetActive(false);
			m_info3.SetActive(false);
			break;
		case 1:
			m_info1.SetActive(true);
			m_info2.SetActive(false);
			m_info3.SetActive(false);
			break;
		case 2:
			m_info1.SetActive(false);
			m_info2.SetActive(true);
			m_info3.SetActive(false);
			break;
		case 3:
			m_info1.SetActive(false);
			m_info2.SetActive(false);
			m_info3.SetActive(true);
			break;
		}
	}

	private JobAttributeTemplate GetJobAbute(int curLv, int curJob)
	{
		// Templates are keyed job * 1000 + level, e.g. job 2 at level 35 is 2035.
		int key = curJob * 1000 + curLv;
		return DataManager.GetJobAttTplt((uint)key);
	}

	/// <summary>
	/// bLast true gives the old job's attack times the stage's levelnum. False gives the absolute
	/// attack difference between old and selected job times levelnum; attacks 100 and 120 with
	/// levelnum 2 give 200 and 40. A negative stage returns 0.
	/// </summary>
	private int GetLastNewAtt(bool bLast)
	{
		int result = 0;
		if (m_curStage >= 0)
		{
			if (bLast)
			{
				result = (int)((float)GetJobAbute(m_curLv, m_lastJob).attack * DataManager.GetAdvanceTplt((byte)m_curStage).levelnum);
			}
			else
			{
				result = (int)(Mathf.Abs((int)(GetJobAbute(m_curLv, m_lastJob).attack - GetJobAbute(m_curLv, m_lastSel).attack)) * DataManager.GetAdvanceTplt((byte)m_curStage).levelnum);
			}
		}
		return result;
	}

	private int GetLastNewLife(bool bLast)
	{
		int result = 0;
		if (m_curStage >= 0)
		{
			if (bLast)
			{
				result = (int)((float)GetJobAbute(m_curLv, m_lastJob).blood * DataManager.GetAdvanceTplt((byte)m_curStage).levelnum);
			}
			else
			{
				result = (int)(Mathf.Abs((int)(GetJobAbute(m_curLv, m_lastJob).blood - GetJobAbute(m_curLv, m_lastSel).blood)) * DataManager.GetAdvanceTplt((byte)m_curStage).levelnum);
			}
		}
		return result;
	}

	/// <summary>
	/// Old minus new; SetInfo3 shows the up arrow when this is negative, meaning the new job's
	/// value is higher.
	/// </summary>
	private int UpDownSignAtt()
	{
		return (int)(GetJobAbute(m_curLv, m_lastJob).attack - GetJobAbute(m_curLv, m_lastSel).attack);
	}

	private int UpDownSignLife()
	{
		return (int)(GetJobAbute(m_curLv, m_lastJob).blood - GetJobAbute(m_curLv, m_lastSel).blood);
	}

	public void SetColor()
	{
		if (PlayerDataCtrl.Instance.GetItemCountByID(6001) < 1)
		{
			m_needItem1.color = Color.red;
		}
		else
		{
			m_needItem1.color = Color.white;
		}
		if (PlayerDataCtrl.Instance.m_unGold < 1000000)
		{
			m_needItem2.color = Color.red;
		}
		else
		{
			m_needItem2.color = Color.white;
		}
	}

	public void SetData(int curJob, int curLv, int curStage)
	{
		SetInfoState(1);
		m_lastJob = curJob;
		m_curLv = curLv;
		m_curStage = curStage;
		TextMesh needLv = m_needLv;
		string needItemText = (m_needItem1.text = TextManager.Instance.GetString((int)DataManager.GetItemTplt(6001u).ItemName) + " x 1");
		needLv.text = needItemText;
		m_itemPrice1 = (int)DataManager.GetItemTplt(6001u).Price;
		m_needItem2.text = TextManager.Instance.GetString((int)DataManager.GetItemTplt(8001u).ItemName) + " x 1000000";
		SetColor();
		// Below level 30 the change button is disabled, the greyed picture shown and the
		// requirement moved to m_needLv2.
		if (curLv < 30)
		{
			m_btnTransJob.controlIsEnabled = false;
			m_transJobPic.SetActive(false);
			m_transJobPicG.SetActive(true);
			m_needLv.text = string.Empty;
			m_needLv2.text = TextManager.Instance.GetString(39) + "  " + 30 + TextManager.Instance.GetString(40);
		}
		else
		{
			m_btnTransJob.controlIsEnabled = true;
			m_transJobPic.SetActive(true);
			m_transJobPicG.SetActive(false);
			m_needLv.text = TextManager.Instance.GetString(39) + "  " + 30 + TextManager.Instance.GetString(40);
			m_needLv2.text = string.Empty;
		}
	}

	private void AllIconReset()
	{
		for (int i = 0; i < 5; i++)
		{
			m_jobSel[i].Hide(true);
		}
	}

	private void Finish()
	{
		AllIconReset();
		// m_lastSel is 0 until a reply sets it, in which case no icon stays shown.
		if (m_lastSel > 0)
		{
			m_jobSel[m_lastSel - 1].Hide(false);
		}
		m_bRecordTime = false;
		SetInfoState(3);
		SetInfo3();
	}

	private void SetInfo3()
	{
		m_bOver = true;
		if (UpDownSignAtt() < 0)
		{
			m_upAtt.Hide(false);
			m_downAtt.Hide(true);
		}
		else
		{
			m_upAtt.Hide(true);
			m_downAtt.Hide(false);
		}
		if (UpDownSignLife() < 0)
		{
			m_upLife.Hide(false);
			m_downLife.Hide(true);
		}
		else
		{
			m_upLife.Hide(true);
			m_downLife.Hide(false);
		}
		m_currAtt.text = GetLastNewAtt(true).ToString();
		m_nextAtt.text = GetLastNewAtt(false).ToString();
		m_currLife.text = GetLastNewLife(true).ToString();
		m_nextLife.text = GetLastNewLife(false).ToString();
	}

	/// <summary>
	/// Elapsed time since the reply picks the phase. Under 1.8 s icons cycle every SPACETIME with a
	/// sound, and up to 2.3 s they step towards the result. After that Finish runs and clears
	/// m_bRecordTime. Subtracting SPACETIME rather than zeroing keeps the step rate steady across
	/// uneven frames.
	/// </summary>
	protected override void Update()
	{
		base.Update();
		if (!m_bRecordTime)
		{
			return;
		}
		float num = Time.time - m_time;
		if (MAXPLAYANMITIME - num > 0f && m_bRecordTime)
		{
			m_deltaTime += Time.deltaTime;
			if (m_deltaTime > SPACETIME)
			{
				MusicCtrl1.Instance.AdvanceSelectRole();
				PlayAnim(false);
				m_deltaTime -= SPACETIME;
			}
		}
		else if (num - MAXPLAYANMITIME < MAXGOANMITIME && m_bRecordTime)
		{
			m_deltaTimeGo += Time.deltaTime;
			if (m_deltaTimeGo > SPACETIME)
			{
				PlayAnim(true);
				m_deltaTimeGo -= SPACETIME;
			}
		}
		else
		{
			Finish();
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ChangeLiveRelt>(CMsg_GTC_ChangeLiveReltCallBack));
	}
}
