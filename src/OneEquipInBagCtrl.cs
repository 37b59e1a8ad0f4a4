/*
 * One bag slot that shows an equipment item, a pet or a fragment item with its icon and quality
 * background, and reports a click on an equipment item to its row. For equipment it also shows an
 * up or down arrow by comparing attack plus blood against the equipped item of the same type. A
 * click does nothing until ShowEquip has stored an item with a non-zero m_uID.
 */
using System.Collections.Generic;
using UnityEngine;

public class OneEquipInBagCtrl : MonoBehaviour
{
    private SEquipItem equipData;
    public EquipListItemCtrl equipListItemCtrl;
    public List<GameObject> bgs = new List<GameObject>();
    public EquipsIcon equipsIcon;
    public  UIButton equipBtn;
    public TextMesh exLevel;
    public GameObject objUp;
    public GameObject objDown;
    void Start()
    {
        if (equipBtn != null)
        {
            equipBtn.SetValueChangedDelegate(EquipBtnClick);
        }
    }

    void Update()
    {

    }

    //  装备详情显示
    public void ShowEquip(SEquipItem data)
    {
        // Unlike the equipped slot, a zero enhancement here hides the label object entirely.
        if (data.m_ItemLevelEx > 0)
        {
            exLevel.gameObject.SetActive(true);
            exLevel.text = "+" + data.m_ItemLevelEx;
        }
        else
        {
            exLevel.gameObject.SetActive(false);
        }
        equipData = data;
        equipsIcon.ShowIcon(data.m_unItemID);

        // The arrows are optional; a slot without both objects skips the comparison.
        if (objUp != null && objDown != null)
        {
            ShowCompareMessage();
        }
        // Quality q lights bgs[q-1]; quality 0 or a value above bgs.Count leaves all of them off.
        for (int i = 0; i < bgs.Count; i++)
        {
            if (data.m_uQuality == i + 1)
            {
                bgs[i].SetActive(true);
            }
            else
            {
                bgs[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 对比当前装备的攻防总和与物品中装备的攻防总和
    /// </summary>
    private void ShowCompareMessage()
    {
        SEquipItem temp;
            temp = new SEquipItem();
        // Item types 1, 2 and 3 are compared against the equipped weapon, clothes and accessory;
        // any other type keeps the freshly constructed item.
        switch (equipData.m_ItemType)
        {
            case 1:
                temp = PlayerDataCtrl.Instance.curWeapon;
                break;
            case 2:
                temp = PlayerDataCtrl.Instance.curClothes;
                break;
            case 3:
                temp = PlayerDataCtrl.Instance.curAccessories;
                break;
        }

        // For example, equipped 50+100=150 against bag 60+100=160 takes the last branch and shows
        // the up arrow. Equal sums show neither arrow.
        if (temp.m_ItemAttack + temp.m_ItemBlood > equipData.m_ItemAttack + equipData.m_ItemBlood)//大于
        {
            objUp.SetActive(false);
            objDown.SetActive(true);
        }
        else if (temp.m_ItemAttack + temp.m_ItemBlood == equipData.m_ItemAttack + equipData.m_ItemBlood)//等于
        {
            objUp.SetActive(false);
            objDown.SetActive(false);
        }
        else//小于
        {
            objUp.SetActive(true);
            objDown.SetActive(false);
        }
    }

    /// <summary>
    /// 宠物显示
    /// </summary>
    /// <param name="petData"></param>
    public void ShowPet(SPetInfo petData)
    {
        equipsIcon.ShowPetIcon(petData);
        for (int i = 0; i < bgs.Count; i++)
        {
            if (petData.m_unQuality == i + 1)
            {
                bgs[i].SetActive(true);
            }
            else
            {
                bgs[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 冰魄碎片显示
    /// </summary>
    /// <param name="tempData"></param>
    public void ShowItem(SItemInfo tempData)
    {
        equipsIcon.ShowPetPartIcon(tempData);
        // Fragments get no quality frame, so every background is switched off.
        for (int i = 0; i < bgs.Count; i++)
        {
            bgs[i].SetActive(false);
        }
    }

    //隐藏背景
    public void HideEquip()
    {
        // Resetting equipData makes EquipBtnClick ignore clicks on the emptied slot.
        equipData = new SEquipItem();
        equipsIcon.HideIcon();
        for (int i = 0; i < bgs.Count; i++)
        {
            bgs[i].SetActive(false);
        }
    }

    public void EquipBtnClick(IUIObject obj)
    {
        if (equipData.m_uID != 0 && equipListItemCtrl != null)
        {
            equipListItemCtrl.ChooseOneEquip(equipData);
        }
    }
}
