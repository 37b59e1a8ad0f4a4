using UnityEngine;

/// <summary>
/// Tells what the fighting pet found: the pet's name in its quality colour, the item's icon and
/// count. OK hides it.
/// </summary>
public class PetFindCtrl : MonoBehaviour
{
    public TextMesh petName;
    public TextMesh itemNum;
    public Transform itemAnchor;
    public UIButton okBtn;

    private GameObject itemIcon;

    void Start()
    {
        okBtn.SetValueChangedDelegate(delegate(IUIObject obj) { gameObject.SetActive(false); });
    }

    public void SetData(uint petID, string petNameStr, int quality, uint itemID, uint num)
    {
        petName.text = petNameStr;
        MelreriaTools.SetQualityColor((byte)quality, petName, false);
        if (itemIcon != null)
        {
            Destroy(itemIcon);
        }
        itemIcon = MelreriaTools.IR(MelreriaTools_PathMgr.ItemPath + itemID, itemAnchor, itemAnchor.position);
        itemNum.text = "x" + num;
    }
}
