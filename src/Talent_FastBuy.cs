/*
 * Fast-buy panel that TalentUplevel opens with the stone shortfall and its crystal price. Buy
 * sends a purchase request only when the player's balance exceeds the shown crystal count,
 * otherwise it opens the charge screen. A reply of 1 adds the stones locally, closes the panel and
 * rechecks the upgrade conditions; 2 opens charging and shows text 793; any other result shows
 * only the text.
 */
using UnityEngine;

/// <summary>
/// 天赋快捷购买面板。
/// </summary>
public class Talent_FastBuy : MonoBehaviour
{

	public UIButton btnBuy;
	public UIButton btnCancel;
	public TextChangeLine desText;
	public TextMesh crystalCount;
	public TextMesh dragonCount;

	public string titleBoxPlanePath;
	public string titleBoxPlaneName;
	public Transform anchorTitleBox;

	private TalentManager talentMgr;

	private int needCrystalCount;
	private int needDragonSoulCount;

	// 需要的钻石数
	public int NeedCrystalCount
	{
		get { return needCrystalCount; }
		set
		{
			needCrystalCount = value;
			crystalCount.text = value.ToString();
		}
	}

	// 需要的龙魂石数
	public int NeedDragonSoulCount
	{
		get { return needDragonSoulCount; }
		set
		{
			needDragonSoulCount = value;
			dragonCount.text = value.ToString();
		}
	}

	// Use this for initialization
	void Start()
	{
		btnBuy.SetValueChangedDelegate(BuyDragonBtnClick);
		// Cancel closes the panel through its ShowBoxActions component.
		btnCancel.SetValueChangedDelegate(obj =>
		{
			gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
		});

		// Registered in Start and unregistered in OnDestroy, so replies reach only a live panel.
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_BuyDragonNumRelt>(CMsg_CTG_BuyDragonNumReqCallBack);
	}

	void OnDestroy()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_BuyDragonNumRelt>(CMsg_CTG_BuyDragonNumReqCallBack);
	}

	/// <summary>
	/// 显示购买信息。
	/// </summary>
	/// <param name="draCount"></param>
	/// <param name="crystalCount"></param>
	public void SetData(int draCount, int crystalCount, TalentManager taleMgr)
	{
		// The reply callback relies on talentMgr, so SetData must run before a purchase completes.
		talentMgr = taleMgr;
		desText.originalWord = TextManager.Instance.GetString(25);
		NeedCrystalCount = crystalCount;
		NeedDragonSoulCount = draCount;
	}

	/// <summary>
	/// 快速购买龙魂石返回
	/// </summary>
	/// <param name="peerID"></param>
	/// <param name="msg"></param>
	void CMsg_CTG_BuyDragonNumReqCallBack(string peerID, CMsg_GTC_BuyDragonNumRelt msg)
	{
		Debuger.Deb.Log(msg.m_uResult);
		if (msg.m_uResult == 1)
		{
			// Adds the requested count to the player's stones and copies the total to the tree
			// display, without waiting for other server data.
			talentMgr.talentTree.DragonSoulCount = PlayerDataCtrl.Instance.dragonSoulCount += NeedDragonSoulCount;
			Debuger.Deb.Log(NeedDragonSoulCount + " PlayerDataCtrl.Instance.dragonSoulCount" + PlayerDataCtrl.Instance.dragonSoulCount + " talentMgr.talentTree.DragonSoulCount" + talentMgr.talentTree.DragonSoulCount);

			// 关闭购买面板
			gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);

			talentMgr.talentUplevel.CheckIsMeetCultivateConditions();
		}
		else if (msg.m_uResult == 2)
		{
			ShowTitleBox();
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(793), true);
		}
		else
		{
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(793), true);
		}
	}

	/// <summary>
	/// 购买龙魂石按钮点击
	/// </summary>
	/// <param name="obj"></param>
	public void BuyDragonBtnClick(IUIObject obj)
	{
		// m_unStone must be strictly greater than the displayed crystal count; an equal balance
		// goes to the charge screen instead.
		if (PlayerDataCtrl.Instance.m_unStone > int.Parse(crystalCount.text))
		{
			CMsg_CTG_BuyDragonNumReq message = new CMsg_CTG_BuyDragonNumReq();
			// Requests exactly the shortfall passed to SetData.
			message.unNum = (uint)NeedDragonSoulCount;
			NetworkMaster.Instance.SendMsg(message);
		}

		else
		{
			ShowTitleBox();
		}
	}
	protected void ShowTitleBox()
	{
		// Delegates to the shared charge screen.
		NetworkShowCtrl.instance.ShowCharge();
	}

	// Update is called once per frame
	void Update()
	{
	}
}
