/*
 * Drives the second equipment-compose panel. Given a selected item, it looks up gold, stone and
 * duplicate-gear costs from the compose table by the item's level and next quality, then compares
 * each with what the player holds, colors each count red or white, and enables the button only
 * when enough duplicates exist. A click sends a compose request naming the item and one matching
 * duplicate found by SearchEquipAsSame; if anything is short, it opens a fast-buy offer for the
 * missing stones and gold instead. PlayerDataCtrl is shared state: its equipment lists are read in
 * Awake, its addItem callback points here from Start until OnDestroy, and its gold is rechecked
 * every frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipComposePlane2Ctrl : MonoBehaviour {

	public EquipComposeCtrl equipComposeCtrl;
	public CurrentEquipCtrl needEquipCtrl;
	public TextMesh curStone;
	public TextMesh needStone;
	public TextMesh curEquip;
	public TextMesh needEquip;
	public TextMesh needGold;
	public UIButton equipComposeBtn;

	public GameObject plane1;
	public GameObject plane2;
	public TextColorCtrl curStoneTextColor ;
	public TextColorCtrl curEquipTextColor ;
	public TextColorCtrl needGoldColor ;
	public GameObject thing1;
	public GameObject thing2;
	public GameObject thing3;
	private Color red = Color.red;
	private Color white = Color.white;
	private int curStoneNum = 0;
	private int needStoneNum = 0;
	private int curEquipNum = 0;
	private int needEquipNum = 0;
	private int needGoldNum = 0;
	/// <summary>
	/// Set only by ShowEquip for quality below 5, and read by EquipComposeBtnClick, so ShowEquip
	/// must run before the button is usable.
	/// </summary>
	private SEquipItem curEquipData;
	
	private List<SEquipItem> weapons = new List<SEquipItem>();
	private List<SEquipItem> clothes = new List<SEquipItem>();
	private List<SEquipItem> accessories = new List<SEquipItem>();
	/// <summary>
	/// Holds the last duplicate matched by SearchEquipAsSame, sent as the gear consumed by the
	/// compose.
	/// </summary>
	private uint useEquipID = 0;
	private bool isCanCompose = true;
	private int lackGoldNum = 0;
	private int lackStoneNum = 0;
	// Use this for initialization
	void Awake () {
		Init();
    }

	void Start()
	{
		// Assigning rather than adding means this panel is the only addItem receiver while it
		// lives.
		PlayerDataCtrl.Instance.addItem =  AddEquipStoneParts;
	}

	// Update is called once per frame
	void Update () {
		// Gold can change outside this panel, so it is rechecked each frame, and SetColor runs
		// only when the color actually has to change.
		if(needGoldNum > PlayerDataCtrl.Instance.m_unGold)
		{
			if(needGoldColor.textColor != red)
			{
				needGoldColor.SetColor(red);
				isCanCompose = false;
				lackGoldNum = needGoldNum - PlayerDataCtrl.Instance.m_unGold;
			}
		}
		else
		{
			if(needGoldColor.textColor != white)
			{
				needGoldColor.SetColor(white);
			}
		}
	}

	void OnDestroy()
	{
		// Clears the callback so player data stops calling into a destroyed panel.
		PlayerDataCtrl.Instance.addItem = null;
	}

	void Init()
	{
		// SearchEquipAsSame scans these lists, chosen by the item's type.
		weapons = PlayerDataCtrl.Instance.weapons;
		clothes = PlayerDataCtrl.Instance.clothes;
		accessories = PlayerDataCtrl.Instance.accessories;
		equipComposeBtn.SetValueChangedDelegate(EquipComposeBtnClick);
		// The button stays disabled until ShowEquip finds enough duplicates.
		equipComposeBtn.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		curStone.text = string.Empty;
		needStone.text = string.Empty;
		curEquip.text = string.Empty;
		needEquip.text = string.Empty;
		needGold.text = string.Empty;
		plane2.SetActive(false);
		needEquipCtrl.gameObject.SetActive(false);
		thing1.SetActive(false);
		thing2.SetActive(false);
		thing3.SetActive(false);
	}

	void Uninit()
	{
	}


	public void EquipComposeBtnClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		if(IsCanCompose())
		{
			CMsg_CTG_EquipComposeReq temp = new CMsg_CTG_EquipComposeReq();
			temp.m_unUID = curEquipData.m_uID;
			temp.m_unNeedUID = useEquipID;
			NetworkMaster.Instance.SendMsg(temp);
			// Records the selected equipment as the parent controller's compose target after
			// sending.
			equipComposeCtrl.composeTargetEquip = equipComposeCtrl.curEquipContainer.curSelectedEquip;
		}
		else
		{
			// Shortfalls are recomputed here, clamped at 0. For example, needing 50 stones while
			// holding 30 gives 20, while holding 60 gives 0.
			if(needGoldNum > PlayerDataCtrl.Instance.m_unGold)
			{
				lackGoldNum = needGoldNum - PlayerDataCtrl.Instance.m_unGold;
			}
			else
			{
				lackGoldNum = 0;
			}
			if(needStoneNum > curStoneNum)
			{
				lackStoneNum = needStoneNum - curStoneNum;
			}
			else
			{
				lackStoneNum = 0;
			}
			// Offers item 10002 at its item-table price for the missing stones and gold.
			equipComposeCtrl.equipExAndCompose.ShowFastBuy(10002,(int)DataManager.GetItemTplt(10002).Price,lackStoneNum,lackGoldNum);
		}
	}
	
	public bool IsCanCompose()
	{
		// All three must hold, and an exact match counts as enough.
		if(curStoneNum >= needStoneNum && curEquipNum >= needEquipNum && PlayerDataCtrl.Instance.m_unGold >= needGoldNum)
		{
			return true;
		}
		return false;
	}
	
	public void ShowEquip(SEquipItem equipData)
	{
		thing1.SetActive(true);
		thing2.SetActive(true);
		thing3.SetActive(true);
		isCanCompose = true;
		needEquipCtrl.gameObject.SetActive(true);
		needEquipCtrl.ShowCurrentEquip(equipData);
		// Quality 5 or above shows plane2 and leaves the previous costs and counts untouched.
		if(equipData.m_uQuality < 5)
		{
			plane1.SetActive(true);
			plane2.SetActive(false);
			curEquipData = equipData;
			// The compose row is keyed by the item's level.
			EquipComposeTemplate tableCompose = DataManager.GetEquipComposeData(equipData.m_ItemLevel);
			// Cost columns, the duplicate gear's too, are chosen by the target quality: going to 2
			// uses column 1, and so on up to 5, which uses column 4.
			switch(equipData.m_uQuality+1)
			{
			case 2:
				needGoldNum =(int)tableCompose.NeedGold1;
				needStoneNum = (int)tableCompose.needNum1;
				needEquipNum = (int)tableCompose.oldEquipNum1;
				break;
			case 3:
				needGoldNum = (int)tableCompose.NeedGold2;
				needStoneNum = (int)tableCompose.needNum2;
				needEquipNum = (int)tableCompose.oldEquipNum2;
				break;
			case 4:
				needGoldNum = (int)tableCompose.NeedGold3;
				needStoneNum = (int)tableCompose.needNum3;
				needEquipNum = (int)tableCompose.oldEquipNum3;
				break;
			case 5:
				needGoldNum = (int)tableCompose.NeedGold4;
				needStoneNum = (int)tableCompose.needNum4;
				needEquipNum = (int)tableCompose.oldEquipNum4;
				break;
			}
			needGold.text = needGoldNum.ToString();
			if(needGoldNum > PlayerDataCtrl.Instance.m_unGold)
			{
				needGoldColor.SetColor(red);
				isCanCompose = false;
				lackGoldNum = needGoldNum - PlayerDataCtrl.Instance.m_unGold;
			}
			else
			{
				needGoldColor.SetColor(white);
			}
			needStone.text = "/" + needStoneNum.ToString();
			curStoneNum = PlayerDataCtrl.Instance.GetItemCountByID(10002);
			curStone.text = curStoneNum.ToString();
			if(needStoneNum > curStoneNum)
			{
				curStoneTextColor.SetColor(red);
				isCanCompose = false;
				lackStoneNum = needStoneNum - curStoneNum;
			}
			else
			{
				curStoneTextColor.SetColor(white);
			}
			needEquip.text = "/" + needEquipNum.ToString();
			curEquipNum = SearchEquipAsSame(equipData);
			curEquip.text = curEquipNum.ToString();
			// Only the duplicate count sets the button state. Gold or stone shortfalls leave it
			// enabled, so a click falls into the fast-buy branch.
			if(needEquipNum > curEquipNum)
			{
				curEquipTextColor.SetColor(red);
				isCanCompose = false;
				equipComposeBtn.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			}
			else
			{
				curEquipTextColor.SetColor(white);
				equipComposeBtn.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			}
		}
		else
		{
			plane1.SetActive(false);
			plane2.SetActive(true);
		}
	}

	/// <summary>
	/// Counts other items (different m_uID) with the same m_unItemID and m_uQuality in the list
	/// picked by m_ItemType: 1 weapons, 2 clothes, 3 accessories, any other type gives 0. With
	/// three matches it returns 3, and useEquipID ends as the third match.
	/// </summary>
	public int SearchEquipAsSame(SEquipItem equipData)
	{
		int temp = 0;
		switch(equipData.m_ItemType)
		{
		case 1:
			foreach(SEquipItem SEName in weapons)
			{
				if(equipData.m_uID != SEName.m_uID
				   && equipData.m_unItemID == SEName.m_unItemID
				   && equipData.m_uQuality == SEName.m_uQuality)
				{
					temp = temp + 1;
					useEquipID = SEName.m_uID;
				}
			}
			break;
		case 2:
			foreach(SEquipItem SEName in clothes)
			{
				if(equipData.m_uID != SEName.m_uID
				   && equipData.m_unItemID == SEName.m_unItemID
				   && equipData.m_uQuality == SEName.m_uQuality)
				{
					temp = temp + 1;
					useEquipID = SEName.m_uID;
				}
			}
			break;
		case 3:
			foreach(SEquipItem SEName in accessories)
			{
				if(equipData.m_uID != SEName.m_uID
				   && equipData.m_unItemID == SEName.m_unItemID
				   && equipData.m_uQuality == SEName.m_uQuality)
				{
					temp = temp + 1;
					useEquipID = SEName.m_uID;
				}
			}
			break;
		}
		return temp;
	}
	
	public void AddEquipStoneParts(CMsg_GTC_RoleAddItemRelt item)
	{
		// Only changes to item 10002 refresh the stone count. Other added items are ignored.
		if(item.m_ItemID == 10002)
		{
			curStoneNum = PlayerDataCtrl.Instance.GetItemCountByID(10002);
			curStone.text = curStoneNum.ToString();
			if(needStoneNum > curStoneNum)
			{
				curStoneTextColor.SetColor(red);
				isCanCompose = false;
				lackStoneNum = needStoneNum - curStoneNum;
			}
			else
			{
				curStoneTextColor.SetColor(white);
			}
		}
	}
}
