using UnityEngine;

/// <summary>
/// The equipment worn in the same slot, shown beside a new piece for comparison: its detail card,
/// and arrows telling whether the new piece has more or less attack and HP.
/// </summary>
public class Equip2Ctrl : MonoBehaviour
{
    public Equip1Ctrl equip;
    public GameObject attackUp, attackDown, hpUp, hpDown;

    public void ShowCurrentEquip(SEquipItem curEquip, SEquipItem targetEquip)
    {
        equip.ShowEquipData(curEquip);
        equip.SetQuality(curEquip.m_uQuality);
        int attack = Equip1Ctrl.TotalValue(targetEquip.m_ItemAttack, targetEquip.m_ItemLevelEx) - Equip1Ctrl.TotalValue(curEquip.m_ItemAttack, curEquip.m_ItemLevelEx);
        int hp = Equip1Ctrl.TotalValue(targetEquip.m_ItemBlood, targetEquip.m_ItemLevelEx) - Equip1Ctrl.TotalValue(curEquip.m_ItemBlood, curEquip.m_ItemLevelEx);
        attackUp.SetActive(attack > 0);
        attackDown.SetActive(attack < 0);
        hpUp.SetActive(hp > 0);
        hpDown.SetActive(hp < 0);
    }
}
