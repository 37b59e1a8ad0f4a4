using UnityEngine;

/// <summary>
/// Detail card of one piece of equipment: icon, name, kind, level, stars, and attack and HP with
/// the enhance bonus included. The name and quality text take the colour of the quality.
/// </summary>
public class Equip1Ctrl : MonoBehaviour
{
    public CurrentEquipCtrl icon;
    public TextMesh name;
    public TextMesh type;
    public TextMesh level;
    public TextMesh quality;
    public TextMesh attack;
    public TextMesh hp;
    public EquipShowStar showStar;

    /// <summary>
    /// Quality colours, white, green, blue, purple, gold for qualities 1 to 5.
    /// </summary>
    public static readonly Color[] qualityColors =
    {
        Color.white,
        new Color(58f/255f, 172f/255f, 2f/255f, 1f),
        new Color(55f/255f, 90f/255f, 241/255f, 1f),
        new Color(184f/255f, 32f/255f, 207f/255f, 1f),
        new Color(233f/255f, 129f/255f, 17f/255f, 1f),
    };

    public void ShowEquipData(SEquipItem equipData)
    {
        if (icon != null)
        {
            icon.ShowCurrentEquip(equipData);
        }
        EquipPropertyTemplate equipTable = DataManager.GetEquipData(equipData.m_unItemID);
        if (equipTable != null)
        {
            name.text = TextManager.Instance.GetString((int)equipTable.EquipName);
            // Texts 645 to 647 name the weapon, clothes and accessory kinds.
            type.text = equipTable.ItemType >= 1 && equipTable.ItemType <= 3 ? TextManager.Instance.GetString(644 + equipTable.ItemType) : string.Empty;
        }
        level.text = equipData.m_ItemLevel.ToString();
        attack.text = TotalValue(equipData.m_ItemAttack, equipData.m_ItemLevelEx).ToString();
        hp.text = TotalValue(equipData.m_ItemBlood, equipData.m_ItemLevelEx).ToString();
        if (showStar != null)
        {
            showStar.ShowStar(equipData.m_Star);
        }
    }

    /// <summary>
    /// Base value times the enhance factor of the enhance level (1 with no enhance).
    /// </summary>
    public static int TotalValue(float baseValue, byte levelEx)
    {
        EquipInhanceTemplate ex = levelEx == 0 ? null : DataManager.GetEquipEnhanceData(levelEx);
        return (int)(baseValue * (ex == null ? 1f : ex.levelNum) + PlayerDataCtrl.Instance.floatData);
    }

    /// <summary>
    /// Qualities 1 to 5 use texts 636 to 640; other values change nothing.
    /// </summary>
    public void SetQuality(byte quality)
    {
        if (quality < 1 || quality > 5)
        {
            return;
        }
        name.color = qualityColors[quality - 1];
        if (this.quality != null)
        {
            this.quality.text = TextManager.Instance.GetString(635 + quality);
            this.quality.color = qualityColors[quality - 1];
        }
    }
}
