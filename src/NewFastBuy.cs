/*
 * Quick-buy box that sends the same request as FastBuyAdvance with its own layout and reply
 * handling. SetData stores and shows the item and gold counts, computes the m_ShuiJing total and
 * places both rows. The buy button sends the request, and the close and cancel buttons close the
 * box. The reply handler, registered in Awake and removed in OnDestroy, closes the box only on
 * result 1. On result 2 it opens a titleBox message over the box, which stays open.
 */
using UnityEngine;

public class NewFastBuy : MWGUIPageMobile
{
	public UIButton m_btnClose;

	public UIButton m_btnBuy;

	public UIButton m_btnCancel;

	public TextChangeLine m_des;

	public TextMesh m_itemCount1;

	public TextMesh m_itemCount2;

	public TextMesh m_needShuiJing;

	private int m_itemID1;

	private int m_itemCnt1;

	private int m_itemCnt2;

	private int m_ShuiJing;

	public GameObject m_obj1;

	public GameObject m_obj2;

	public Transform leftPos;

	public Transform rightPos;

	public Transform middlePos;

	public Transform TitleBoxAnchor;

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
			base.gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(533), true);
		}
		else if (message.m_uResult == 0)
		{
			Debuger.Deb.LogWarning("Advance: GTC_QuickBuyRelt_Failed!");
		}
		else if (message.m_uResult == 2)
		{
			// The titleBox prefab is loaded from Resources, placed at TitleBoxAnchor and parented
			// to this box, so it is destroyed with it.
			GameObject gameObject = Resources.Load("Planes/titleBox") as GameObject;
			GameObject gameObject2 = (GameObject)Object.Instantiate(gameObject, TitleBoxAnchor.position, Quaternion.identity);
			gameObject2.transform.parent = base.transform;
			gameObject = null;
			titleBox component = gameObject2.GetComponent<titleBox>();
			component.SetData(TextManager.Instance.GetString(9));
		}
	}

	public void SetData(int itemID1, int oneCost1, int itemCount1, int itemCount2)
	{
		m_itemID1 = itemID1;
		m_itemCount1.text = itemCount1.ToString();
		m_itemCount2.text = itemCount2.ToString();
		m_itemCnt1 = itemCount1;
		m_itemCnt2 = itemCount2;
		// The integer sum truncates itemCount2 / Parameter9, and the check below adds 1 when the
		// exact float total is larger, rounding up. For example, 5 * 2 + 250 / 100 is 12 as
		// integers but 12.5 as floats, so 13 is shown. A zero total stays 0.
		m_ShuiJing = Mathf.RoundToInt((float)(oneCost1 * itemCount1 + itemCount2 / PlayerDataCtrl.Instance.parameterTemplate.Parameter9));
		if ((float)m_ShuiJing < (float)oneCost1 * (float)itemCount1 + (float)itemCount2 / (float)PlayerDataCtrl.Instance.parameterTemplate.Parameter9)
		{
			m_ShuiJing++;
		}
		m_needShuiJing.text = m_ShuiJing.ToString();
		// Zero items shows only the gold row, centred; zero gold shows only the item row, centred.
		// Otherwise both show under leftPos and rightPos. Each reparented row is reset to zero
		// local position and unit scale.
		if (itemCount1 == 0)
		{
			m_obj1.SetActive(false);
			m_obj2.SetActive(true);
			m_obj2.transform.parent = middlePos;
			m_obj2.transform.localPosition = Vector3.zero;
			m_obj2.transform.localScale = Vector3.one;
		}
		else if (itemCount2 == 0)
		{
			m_obj1.SetActive(true);
			m_obj2.SetActive(false);
			m_obj1.transform.parent = middlePos;
			m_obj1.transform.localPosition = Vector3.zero;
			m_obj1.transform.localScale = Vector3.one;
		}
		else
		{
			m_obj1.SetActive(true);
			m_obj2.SetActive(true);
			m_obj1.transform.parent = leftPos;
			m_obj2.transform.parent = rightPos;
			m_obj1.transform.localPosition = Vector3.zero;
			m_obj1.transform.localScale = Vector3.one;
			m_obj2.transform.localPosition = Vector3.zero;
			m_obj2.transform.localScale = Vector3.one;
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
		m_btnClose.SetValueChangedDelegate(delegate
		{
			base.gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
		});
		m_btnCancel.SetValueChangedDelegate(delegate
		{
			base.gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
		});
	}

	private void Update()
	{
	}

	private void OnDestroy()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_QuickBuyRelt>(CMsg_GTC_QuickBuyReltCallBack));
	}
}
