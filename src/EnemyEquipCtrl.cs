using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Collects what the enemies drop during a fight (equipment, pets, pet parts) for the win and lose
/// panels, and shows a drop box with the running count each time something drops.
/// </summary>
public class EnemyEquipCtrl : MonoBehaviour
{
    public List<SEquipItem> equips = new List<SEquipItem>();
    public List<SPetInfo> pets = new List<SPetInfo>();
    public List<SItemInfo> items = new List<SItemInfo>();

    public GameObject boxPrefab;
    public Transform boxPos;
    public TextMesh countText;

    public void ShowBox(SEquipItem equipData)
    {
        equips.Add(equipData);
        ShowDrop();
    }

    public void ShowPet(SPetInfo petData)
    {
        pets.Add(petData);
        ShowDrop();
    }

    public void ShowPetParts(SItemInfo itemData)
    {
        items.Add(itemData);
        ShowDrop();
    }

    void ShowDrop()
    {
        if (boxPrefab != null && boxPos != null)
        {
            // The box's EffectCtrl removes it after its life time.
            Instantiate(boxPrefab, boxPos.position, Quaternion.identity);
        }
        if (countText != null)
        {
            countText.text = (equips.Count + pets.Count + items.Count).ToString();
        }
    }
}
