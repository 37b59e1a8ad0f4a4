/*
 * Shows an item icon and its count in a box that closes through ShowBoxActions when either the OK
 * button or the background collider is pressed.
 */
using UnityEngine;

public class DisplayInfo : MonoBehaviour
{
    public Transform itemIconAnchor;
    public TextMesh tmItemCount;
    public UIButton btnOk;
    public UIButton bgCollider;

    public void SetData(int itemID, int itemCount)
    {
        // The icon prefab path is ItemPath with the item id appended, so id 12 loads ItemPath +
        // "12".
        MelreriaTools.IR(MelreriaTools_PathMgr.ItemPath + itemID,itemIconAnchor,itemIconAnchor.position,true);
        tmItemCount.text = itemCount.ToString();
    }

    void Start()
    {
        // The box starts at zero scale.
        transform.localScale = Vector3.zero;

        //注册委托
        btnOk.SetValueChangedDelegate(BtnOkClick);
        bgCollider.SetValueChangedDelegate(BtnOkClick);
    }

    private void BtnOkClick(IUIObject obj)
    {
        this.gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
    }

    void Update()
    {
    }
}
