using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The store page (prefab Store). Three tabs list the items for sale by kind: materials,
/// consumables and gift packs (ItemTemplate.ItemtAtribute 1, 2, 3). Rows are listItem_Store; they
/// report the outcome of using an item back to this page, which shows it in its tip line.
/// </summary>
public class UI_Store : MWGUIPageMobile
{
    private const float TIPTIME = 2.0f;

    public UIRadioBtn m_tabMaterial;
    public UIRadioBtn m_tabUse;
    public UIRadioBtn m_tabGift;
    public UIScrollList m_list;
    public GameObject m_itemPre;

    /// <summary>
    /// Tip line under the list, hidden again TIPTIME seconds after each message.
    /// </summary>
    public GameObject m_tip;
    public TextMesh m_tipText;

    /// <summary>
    /// Popup that offers to wear or break down the equipment a gift pack gave.
    /// </summary>
    public EquipMsgCtrlStore m_equipMsgPanel;

    private bool m_bWaitGiftEquip;

    protected override void Start()
    {
        base.Start();
        m_tip.SetActive(false);
        m_equipMsgPanel.m_storePanel = this;
        m_equipMsgPanel.gameObject.SetActive(false);
        // Only equipment gained from now on counts as a gift pack's content.
        PlayerDataCtrl.Instance.m_bUseItem = false;

        m_tabMaterial.SetValueChangedDelegate((obj) => { if (m_tabMaterial.Value) ShowList(DataManager.itemTpltDS.GetLstID1()); });
        m_tabUse.SetValueChangedDelegate((obj) => { if (m_tabUse.Value) ShowList(DataManager.itemTpltDS.GetLstID2()); });
        m_tabGift.SetValueChangedDelegate((obj) => { if (m_tabGift.Value) ShowList(DataManager.itemTpltDS.GetLstID3()); });

        // Restocking from the bag opens on the gift packs, which hold the equipment; setting a tab lists its items.
        if (PlayerDataCtrl.Instance.storeState == PlayerDataCtrl.StoreState.Equips)
        {
            m_tabGift.Value = true;
        }
        else
        {
            m_tabMaterial.Value = true;
        }
    }

    void ShowList(List<uint> ids)
    {
        m_list.ClearList(true);
        for (int i = 0; i < ids.Count; i++)
        {
            UIListItem item = m_list.CreateItem(m_itemPre, i) as UIListItem;
            listItem_Store row = item.gameObject.GetComponent<listItem_Store>();
            row.m_storePanel = this;
            row.SetData(ids[i]);
        }
    }

    void ShowTip(string text)
    {
        m_tipText.text = text;
        m_tip.SetActive(true);
        CancelInvoke("HideTip");
        Invoke("HideTip", TIPTIME);
    }

    void HideTip()
    {
        m_tip.SetActive(false);
    }

    /// <summary>
    /// A gift pack was used. Its equipment arrives as an EquipAdd push, which may come before or
    /// after this reply, so Update waits for it and then opens the equipment popup.
    /// </summary>
    public void SetGiftItem()
    {
        SetUseDesActive();
        m_bWaitGiftEquip = true;
    }

    /// <summary>
    /// An item was used successfully.
    /// </summary>
    public void SetUseDesActive()
    {
        ShowTip(TextManager.Instance.GetString(578));
    }

    /// <summary>
    /// Result of breaking down a gift pack's equipment in the popup.
    /// </summary>
    public void SetUseEquipResolve(bool bSucceed)
    {
        ShowTip(TextManager.Instance.GetString(bSucceed ? 578 : 632));
    }

    /// <summary>
    /// Shows why an item could not be used, e.g. 665 (bag full) or 600 (gold at its cap).
    /// </summary>
    public void SetUseItemTitle(int textID)
    {
        ShowTip(TextManager.Instance.GetString(textID));
    }

    protected override void Update()
    {
        base.Update();

        if (m_bWaitGiftEquip && PlayerDataCtrl.Instance.m_bUseItem)
        {
            m_bWaitGiftEquip = false;
            PlayerDataCtrl.Instance.m_bUseItem = false;

            SEquipItem equip = PlayerDataCtrl.Instance.m_equipUseItem;
            SEquipItem cur = PlayerDataCtrl.Instance.curWeapon;
            if (equip.m_ItemType == 2)
            {
                cur = PlayerDataCtrl.Instance.curClothes;
            }
            else if (equip.m_ItemType == 3)
            {
                cur = PlayerDataCtrl.Instance.curAccessories;
            }
            m_equipMsgPanel.gameObject.SetActive(true);
            m_equipMsgPanel.ShowEquipMsgPlane(equip, cur);
        }
    }
}
