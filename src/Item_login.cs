/*
 * Displays one daily login reward row, built like the level-up row. SetData sets the title with
 * the day number and the state flags, then loads the day's gift. Start wires the claim button to a
 * type-1 award request and applies the flags through RefreshInfo.
 */
using UnityEngine;

/// <summary>
/// 登陆福利预览类
/// </summary>
public class Item_login : MonoBehaviour
{

	public GameObject m_bg1;
	public GameObject m_bg2;
	public GameObject m_bg3;
	public UIButton m_getBtn;
	public GameObject m_getBtnObj;
	public GameObject m_getedPic;
	public TextMesh m_name;
	public ActiRewardItemIcon m_bg1Icon;
	public ActiRewardItemIcon m_bg2Icon;
	public ActiRewardItemIcon m_bg3Icon;
	
	public GameObject m_picNormal;
	public GameObject m_picGray;
	
	int m_id;
	bool m_bGeted;
	bool m_bWill;
	
	void Start ()
	{
		(m_getBtn as AutoSpriteControlBase).SetValueChangedDelegate ((io) => 
		 {
			CMsg_CTG_GetAwardReq req = new CMsg_CTG_GetAwardReq ();
			req.m_unID = (uint)m_id;
			// Claiming switches to the claimed picture immediately, before any server reply.
			req.m_uType = 1;
			NetworkMaster.Instance.SendMsg (req);
			m_getBtnObj.SetActive (false);
			m_getedPic.SetActive (true);
		}
		);
		
		
		RefreshInfo ();
	}
	
	
	void Init ()
	{
		m_name.text = string.Empty;
		m_bg1.SetActive (false);
		m_bg2.SetActive (false);
		m_bg3.SetActive (false);
		m_getBtnObj.SetActive (false);
		m_getedPic.SetActive (false);
		m_picNormal.SetActive (false);
		m_picGray.SetActive (false);
		m_getBtn.controlIsEnabled = false;
	}
	
	
	/// <summary>
	/// m_bGeted picks the button or the claimed picture; m_bWill separately picks the disabled grey
	/// look or the enabled normal look.
	/// </summary>
	void RefreshInfo ()
	{
	
		if (m_bGeted)
		{
			m_getBtnObj.SetActive (false);
			m_getedPic.SetActive (true);
		}
		else
		{
			m_getBtnObj.SetActive (true);
			m_getedPic.SetActive (false);
		}
		
		if (m_bWill)
		{
			m_getBtn.controlIsEnabled = false;
			m_picNormal.SetActive (false);
			m_picGray.SetActive (true);
		}
		else
		{
			m_getBtn.controlIsEnabled = true;
			m_picNormal.SetActive (true);
			m_picGray.SetActive (false);
		}
	}
	
	public void SetData (SLoginInfo info)
	{
		Init ();
		
		m_id = (int)info.m_unDayID;
		
		string[] arrayIndex = new string[1];
		arrayIndex[0] = m_id.ToString ();
		
		// The day number goes right after the first '[' of text 72; without a '[', IndexOf gives
		// -1 and the number is inserted at index 0.
		m_name.text = TextManager.Instance.GetString(72).Insert(TextManager.Instance.GetString(72).IndexOf("[") + 1,arrayIndex[0]);
		// State 0 means not yet reachable (button disabled), 1 claimable, 2 claimed; other values
		// keep the flags set earlier.
		if (info.m_unState == 0)
		{
			m_bWill = true;
			m_bGeted = false;
		}
		
		else if (info.m_unState == 1)
		{
			m_bWill = false;
			m_bGeted = false;
		}
		
		else if (info.m_unState == 2)
		{
			m_bGeted = true;
			m_bWill = false;
		}

		// The day id selects the login template, whose giftID selects the rewards shown in the
		// three slots.
		uint giftID = DataManager.GetLoginAwardTplt((uint)m_id).giftID;
		SetGift (DataManager.GetGiftAwardTplt(giftID));
	}
	
	void SetGift (GiftAwardTemplate gift)
	{
		
		// A zero gold or item id hides that slot; gold uses a fixed icon id with the gold amount
		// as count.
		if (gift.gold > (uint)0)
		{
			m_bg1.SetActive (true);
			m_bg1Icon.SetItemIcon (8001, (int)gift.gold);
		}
		else
		{
			m_bg1.SetActive (false);
		}
		
		if (gift.ItemID2 > (uint)0)
		{
			m_bg2.SetActive (true);
			m_bg2Icon.SetItemIcon ((int)gift.ItemID2, (int)gift.Num2);
		}
		else
		{
			m_bg2.SetActive (false);
		}
		
		if (gift.ItemID3 > (uint)0)
		{
			m_bg3.SetActive (true);
			m_bg3Icon.SetItemIcon ((int)gift.ItemID3, (int)gift.Num3);
		}
		else
		{
			m_bg3.SetActive (false);
		}
	}
	
	void Update ()
	{
		
	}
}
