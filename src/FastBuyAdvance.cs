/*
 * Quick-buy box for a shortfall of one item and of gold. SetData stores and shows the counts,
 * computes the m_ShuiJing total and centres a lone row. The buy button sends a quick-buy request.
 * The reply handler, registered in Awake, shows a message, calls FunBuyAfterHandler once and
 * closes the box whatever the result.
 */
using UnityEngine;

public class FastBuyAdvance : MWGUIPageMobile
{
	public delegate void BuyAfterHandler();

	public UIButton m_btnBuy;

	public UIButton m_btnCancel;

	public TextChangeLine m_des;

	public TextMesh m_itemCount1;

	public TextMesh m_itemCount2;

	public TextMesh m_needShuiJing;

	public GameObject m_obj1;

	public GameObject m_obj2;

	public Transform middlePos;

	private int m_itemID1;

	private int m_itemCnt1;

	private int m_itemCnt2;

	private int m_ShuiJing;

	/// <summary>
	/// Called on the next purchase reply and then cleared, so it runs at most once per assignment.
	/// </summary>
	public BuyAfterHandler FunBuyAfterHandler;

	public bool isCanClose = true;

	protected override void Awake()
	{
		base.Awake();
		m_des.originalWord = "        " + TextManager.Instance.GetString(25);
		m_des.isChangeLine = true;
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_QuickBuyRelt>(CMsg_GTC_QuickBuyReltCallBack));
	}

	private void CMsg_GTC_QuickBuyReltCallBack(string peerId, CMsg_GTC_QuickBuyRelt message)
	{
		if (message.m_uResult == 1)
		{
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(533), true);
		}
		else if (message.m_uResult == 0)
		{
			Debuger.Deb.LogWarning("Advance: GTC_QuickBuyRelt_Failed!");
		}
		else if (message.m_uResult == 2)
		{
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(9), true);
		}
		if (FunBuyAfterHandler != null)
		{
			FunBuyAfterHandler();
			FunBuyAfterHandler = null;
		}
		base.gameObject.GetComponent<ShowBoxActions>().CloseBox(base.gameObject);
	}

	public void SetData(int itemID1, int oneCost1, int itemCount1, int itemCount2)
	{
		m_itemID1 = itemID1;
		m_itemCount1.text = itemCount1.ToString();
		m_itemCount2.text = itemCount2.ToString();
		m_itemCnt1 = itemCount1;
		m_itemCnt2 = itemCount2;
		// Total is oneCost1 * itemCount1 + itemCount2 / Parameter9, rounded up; e.g. 5 * 2 + 250 /
		// 100 = 12.5 gives 13. A total below 1 is raised to 1.
		m_ShuiJing = Mathf.CeilToInt((float)(oneCost1 * itemCount1) + (float)itemCount2 / (float)PlayerDataCtrl.Instance.parameterTemplate.Parameter9);
		if (m_ShuiJing < 1)
		{
			m_ShuiJing = 1;
		}
		m_needShuiJing.text = m_ShuiJing.ToString();
		// With no items to buy the item row is hidden and the gold row reparented to middlePos at
		// zero local position and unit scale. With no gold the reverse happens, and when both
		// counts are nonzero the layout is left as built.
		if (itemCount1 == 0)
		{
			m_obj1.SetActive(false);
			m_obj2.transform.parent = middlePos;
			m_obj2.transform.localPosition = Vector3.zero;
			m_obj2.transform.localScale = Vector3.one;
		}
		else if (itemCount2 == 0)
		{
			m_obj2.SetActive(false);
			m_obj1.transform.parent = middlePos;
			m_obj1.transform.localPosition = Vector3.zero;
			m_obj1.transform.localScale = Vector3.one;
		}
	}

	protected override void Start()
	{
		base.Start();
		m_btnBuy.SetValueChangedDelegate(delegate
		{
			CMsg_CTG_QuickBuyReq cMsg_CTG_QuickBuyReq = new CMsg_CTG_QuickBuyReq();
			cMsg_CTG_QuickBuyReq.m_unItemId = (uint)m_itemID1;
			cMsg_CTG_QuickBuyReq.m_unItemNum = (uint)m_itemCnt1;
			cMsg_CTG_QuickBuyReq.m_unGold = (uint)m_itemCnt2;
			NetworkMaster.Instance.SendMsg(cMsg_CTG_QuickBuyReq);
		});
		m_btnCancel.SetValueChangedDelegate(delegate
		{
			// isCanClose chooses whether this box's GameObject or null is passed to CloseBox.
			if (isCanClose)
			{
				base.gameObject.GetComponent<ShowBoxActions>().CloseBox(base.gameObject);
			}
			else
			{
				base.gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
			}
		});
	}

	protected override void Update()
	{
		base.Update();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_QuickBuyRelt>(CMsg_GTC_QuickBuyReltCallBack));
	}
}
