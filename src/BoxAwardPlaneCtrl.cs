/*
 * Panel that offers an awarded piece of equipment. The player can wear it, break it into parts, or
 * close the panel. SetAward must run first, because it stores equipData, which the equip, resolve
 * and reply handlers all read. Equipping sends a wear request, and the registered reply handler
 * writes the item into the matching slot on PlayerDataCtrl on success. Every path that closes the
 * panel also clears maps.isShowPlane.
 */
using UnityEngine;
using System.Collections;

public class BoxAwardPlaneCtrl : MonoBehaviour 
{
	public LevelsCtrl levelsCtrl;

	public UIButton equipBtn;
	public UIButton closeBtn;
	public UIButton quitBtn;
	public Equip1Ctrl equip1;
	public Equip2Ctrl equip2;
    public EquipRelove equipRelove;
	
	private SEquipItem equipData;
	
	private int curEquipQuality = 0;

    public string planeUrl;
    public string confirmPreName;
	void Start()
	{
		// Registered here and removed in OnDestroy, so replies reach only a live panel.
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EquipWearRelt>(CMsg_GTC_EquipWearReltCallBack);
		
		this.equipBtn.SetValueChangedDelegate(EquipBtnClick);
		this.closeBtn.SetValueChangedDelegate(QuitBtnClick);
		this.quitBtn.SetValueChangedDelegate(QuitBtnClick);
		Init();
	}
	
	void Update () 
	{
	}
	//------------
	void OnDestroy()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EquipWearRelt>(CMsg_GTC_EquipWearReltCallBack);
        // addItem is cleared when the panel is destroyed.
        PlayerDataCtrl.Instance.addItem = null;
	}
	
	public void Init()
	{
        this.equipRelove.gameObject.SetActive(false);
	}
	
    /// <summary>
    /// 点击装备
    /// </summary>
    /// <param name="obj"></param>
	public void EquipBtnClick(IUIObject obj)
	{
        // Locks the button for one second so a quick double tap cannot send two wear requests.
        StartCoroutine("SafeEquipBtn");
        MusicCtrl1.Instance.PlayButtonSound();
		CMsg_CTG_EquipWearReq msg = new CMsg_CTG_EquipWearReq();
		// Builds the wear request: a do-type of 1 and the id of the awarded item.
		msg.m_uDoType = 1;
		msg.m_uEquipID = equipData.m_uID;
		NetworkMaster.Instance.SendMsg(msg);		
	}


    IEnumerator SafeEquipBtn()
    {
        equipBtn.controlIsEnabled = false;
        yield return new WaitForSeconds(1f);
        equipBtn.controlIsEnabled = true;
    }

    /// <summary>
    /// 分解装备
    /// </summary>
    public void ResolveOnclick()
    {
        MusicCtrl1.Instance.PlayButtonSound();
        CMsg_CTG_EquipResoleReq msg = new CMsg_CTG_EquipResoleReq();
        // Uses the item stored by SetAward, so this needs a prior SetAward call.
        msg.m_uItemID = this.equipData.m_uID;
        NetworkMaster.Instance.SendMsg(msg);
    }
	
    public void QuitBtnClick(IUIObject obj)
	{
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
        levelsCtrl.maps.isShowPlane = false;
	}
	
	public void SetAward(SEquipItem equip)
	{
        // Wearing is only allowed when the player's level is at least the item's level, for
        // example level 10 against item level 12 leaves the button disabled.
        if (PlayerDataCtrl.Instance.m_unLevel >= equip.m_ItemLevel)
        {
            this.equipBtn.controlIsEnabled = true;
        }
        else
        {
            this.equipBtn.controlIsEnabled = false;
        }
        equipData = equip;
		equip1.ShowEquipData(equip);
		equip1.SetQuality(equip.m_uQuality);
		// Types 1, 2 and 3 map to the weapon, clothes and accessory slots. The comparison view is
		// shown only when that slot holds an item with a non-zero id. Other types leave equip2 as
		// it was.
		switch (equipData.m_ItemType)
		{
		case 1:
			if (PlayerDataCtrl.Instance.curWeapon.m_unItemID != 0)
			{
                equip2.gameObject.SetActive(true);
				equip2.ShowCurrentEquip(PlayerDataCtrl.Instance.curWeapon, equipData);
			}else
            {
                equip2.gameObject.SetActive(false);
            }
			break;
		case 2:
			if (PlayerDataCtrl.Instance.curClothes.m_unItemID != 0)
			{
                equip2.gameObject.SetActive(true);
				equip2.ShowCurrentEquip(PlayerDataCtrl.Instance.curClothes, equipData);
			}else
            {
                equip2.gameObject.SetActive(false);
            }
			break;
		case 3:
			if (PlayerDataCtrl.Instance.curAccessories.m_unItemID != 0)
			{
                equip2.gameObject.SetActive(true);
				equip2.ShowCurrentEquip(PlayerDataCtrl.Instance.curAccessories, equipData);
			}else
            {
                equip2.gameObject.SetActive(false);
            }
			break;
		}
		levelsCtrl.ChangeBoxState(2);		
	}

	public void CMsg_GTC_EquipWearReltCallBack(string peerId, CMsg_GTC_EquipWearRelt message)
	{
		// A result of 1 counts as success. Only then is the awarded item copied into the matching
		// slot. Either way the box is closed and a message is shown.
		if (message.m_uResult == 1)
		{
			if (GuiderManager.Instance.level3Guider == GuiderManager.Level3Guider.equip)
			{
				GuiderManager.Instance.NextGuider();
			}
			switch (equipData.m_ItemType)
			{
			case 1:
				PlayerDataCtrl.Instance.curWeapon = this.equipData;
				break;
			case 2:
				PlayerDataCtrl.Instance.curClothes = this.equipData;
				break;
			case 3:
				PlayerDataCtrl.Instance.curAccessories = this.equipData;
				break;
			}
            gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(780), true);
		}
		else
		{
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(786), true);
            gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
		}
		
        levelsCtrl.maps.isShowPlane = false;
	}

    /// <summary>
    /// 获取增加装备碎片
    /// </summary>
    public void AddEquipParts(CMsg_GTC_RoleAddItemRelt item)
    {
        // Only this item id opens the parts view, with the count converted to int. Other ids are
        // ignored.
        if (item.m_ItemID == 10001)
        {
            this.equipRelove.gameObject.SetActive(true);
            this.equipRelove.SetData((int)item.m_ubCount);
        }
    }
}
