/*
 * Shows the player's current weapon, clothes and accessory in three slot controls and passes a
 * slot selection on to the enhance-and-compose panel. Start first gives each slot the ChooseEquip
 * callback and fills the slot from PlayerDataCtrl. It then turns off every highlight in selPics
 * and simulates a click on the first slot whose m_uID is non-zero. A slot records itself in
 * curSelectedEquip when it is clicked.
 */
using UnityEngine;

public class CurrEquipContainer : MonoBehaviour {
    public CurrentEquipCtrl curWeapon;
    public CurrentEquipCtrl curClothes;
    public CurrentEquipCtrl curAccessories;
    public EquipExAndCompose equipExAndCompose;

    public CurrentEquipCtrl curSelectedEquip;

    public GameObject[] selPics;

    private void Start()
    {
        curWeapon.chooseDelegate = new CurrentEquipCtrl.ChooseDelegate(ChooseEquip);
        curClothes.chooseDelegate = new CurrentEquipCtrl.ChooseDelegate(ChooseEquip);
        curAccessories.chooseDelegate = new CurrentEquipCtrl.ChooseDelegate(ChooseEquip);

        curWeapon.ShowCurrentEquip(PlayerDataCtrl.Instance.curWeapon);
        curClothes.ShowCurrentEquip(PlayerDataCtrl.Instance.curClothes);
        curAccessories.ShowCurrentEquip(PlayerDataCtrl.Instance.curAccessories);

        foreach (var item in selPics)
        {
            item.SetActive(false);
        }

        // Slots are checked in the order weapon, clothes, accessory. The callbacks and slot data
        // are set above first, because ChooseButtonClick does nothing without a delegate and it
        // reads curEquipData.
        if (PlayerDataCtrl.Instance.curWeapon.m_uID != 0)
        {
            curWeapon.ChooseButtonClick(null);
        }
        else if (PlayerDataCtrl.Instance.curClothes.m_uID != 0)
        {
            curClothes.ChooseButtonClick(null);
        }
        else if (PlayerDataCtrl.Instance.curAccessories.m_uID != 0)
        {
            curAccessories.ChooseButtonClick(null);
        }
    }

    private void Update()
    {

    }

    public void ChooseEquip(SEquipItem equipData)
    {
        equipExAndCompose.ChooseEquip(equipData);
    }
}
