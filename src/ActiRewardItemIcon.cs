/*
 * Fills one reward cell with an item's icon and a "name xcount" label. SetItemIcon is the only
 * method with a body, and each call replaces the icon left by the previous call. It clones an icon
 * prefab chosen by item ID from m_itemPre, or, for a fixed set of equipment IDs, takes the icon
 * from the equip data's asset ID. It then puts the icon under m_iconH on the "activity2" layer.
 */
using UnityEngine;

public class ActiRewardItemIcon : MWGUIPageMobile {
    /// <summary>
    /// Icon currently shown; SetItemIcon destroys it and reassigns it on every call.
    /// </summary>
    public UIPicture m_itemIcon;//插入图片
    /// <summary>
    /// Parent transform that each new icon is attached to and positioned relative to.
    /// </summary>
    public Transform m_iconH;//图片位置
    public TextMesh m_count;//数量文本
    /// <summary>
    /// Prefab table indexed by the switch in SetItemIcon, in the order the IDs appear there; the
    /// index is not derived from the ID.
    /// </summary>
    public UIPicture[] m_itemPre = new UIPicture[29];//道具图片

	/// <summary>
	/// Empty constructor; all setup happens in SetItemIcon.
	/// </summary>
	public ActiRewardItemIcon()
	{
	}

	void Start () {
	
	}

    /// <summary>
    /// 设置图标
    /// </summary>
    /// <param name="itemID">道具ID</param>
    /// <param name="count">数量</param>
    public void SetItemIcon(int itemID, int count)
    {
        //如果图片不为空就摧毁图片
        if (m_itemIcon != null)
        {
            // Removing the old clone first keeps repeated calls from stacking icons under m_iconH;
            // Unity completes the destroy at the end of the frame.
            Destroy(m_itemIcon.gameObject);
        }
        //实例化图片
        switch (itemID)
        {
            case 8001:
                m_itemIcon = Instantiate(m_itemPre[0]) as UIPicture;
                break;
            case 8002:
                m_itemIcon = Instantiate(m_itemPre[1]) as UIPicture;
                break;
            case 1001:
                m_itemIcon = Instantiate(m_itemPre[2]) as UIPicture;
                break;
            case 2001:
                m_itemIcon = Instantiate(m_itemPre[3]) as UIPicture;
                break;
            case 3001:
                m_itemIcon = Instantiate(m_itemPre[4]) as UIPicture;
                break;
            case 3002:
                m_itemIcon = Instantiate(m_itemPre[5]) as UIPicture;
                break;
            case 3003:
                m_itemIcon = Instantiate(m_itemPre[6]) as UIPicture;
                break;
            case 3004:
                m_itemIcon = Instantiate(m_itemPre[7]) as UIPicture;
                break;
            case 3005:
                m_itemIcon = Instantiate(m_itemPre[8]) as UIPicture;
                break;
            case 3006:
                m_itemIcon = Instantiate(m_itemPre[9]) as UIPicture;
                break;
            case 4001:
                m_itemIcon = Instantiate(m_itemPre[10]) as UIPicture;
                break;
            case 5001:
                m_itemIcon = Instantiate(m_itemPre[11]) as UIPicture;
                break;
            case 6001:
                m_itemIcon = Instantiate(m_itemPre[12]) as UIPicture;
                break;
            case 7001:
                m_itemIcon = Instantiate(m_itemPre[13]) as UIPicture;
                break;
            case 7002:
                m_itemIcon = Instantiate(m_itemPre[14]) as UIPicture;
                break;
            case 7003:
                m_itemIcon = Instantiate(m_itemPre[15]) as UIPicture;
                break;
            case 7004:
                m_itemIcon = Instantiate(m_itemPre[16]) as UIPicture;
                break;
            case 7005:
                m_itemIcon = Instantiate(m_itemPre[17]) as UIPicture;
                break;
            case 9001:
                m_itemIcon = Instantiate(m_itemPre[18]) as UIPicture;
                break;
            case 14020:
                m_itemIcon = Instantiate(m_itemPre[19]) as UIPicture;
                break;
            case 20020:
                m_itemIcon = Instantiate(m_itemPre[20]) as UIPicture;
                break;
            case 31020:
                m_itemIcon = Instantiate(m_itemPre[21]) as UIPicture;
                break;
            case 10001:
                m_itemIcon = Instantiate(m_itemPre[22]) as UIPicture;
                break;
            case 10002:
                m_itemIcon = Instantiate(m_itemPre[23]) as UIPicture;
                break;
            case 20001:
                m_itemIcon = Instantiate(m_itemPre[24]) as UIPicture;
                break;
            case 20002:
                m_itemIcon = Instantiate(m_itemPre[25]) as UIPicture;
                break;
            case 20003:
                m_itemIcon = Instantiate(m_itemPre[26]) as UIPicture;
                break;
            case 20004:
                m_itemIcon = Instantiate(m_itemPre[27]) as UIPicture;
                break;
            case 20005:
                m_itemIcon = Instantiate(m_itemPre[28]) as UIPicture;
                break;
            case 30010:
                m_itemIcon = Instantiate(m_itemPre[29]) as UIPicture;
                break;
            case 20010:
                m_itemIcon = Instantiate(m_itemPre[30]) as UIPicture;
                break;
            case 41001:
                m_itemIcon = Instantiate(m_itemPre[31]) as UIPicture;
                break;
            case 42001:
                m_itemIcon = Instantiate(m_itemPre[32]) as UIPicture;
                break;
            case 43001:
                m_itemIcon = Instantiate(m_itemPre[33]) as UIPicture;
                break;
            case 40001:
                m_itemIcon = Instantiate(m_itemPre[34]) as UIPicture;
                break;
        }

        // These IDs are treated as equipment: both the icon and the name come from the equip data.
        // Some of them (11005, 15001, 21001, 31001, 19030, 31040) have no case in the switch above
        // and reach this branch only here.
        if (itemID == 14020 || itemID == 20020 || itemID == 31020 || itemID == 30010 || itemID == 20010
            || itemID == 11005 || itemID == 15001 || itemID == 21001 || itemID == 31001 || itemID == 19030 || itemID == 31040)
        {
            EquipPropertyTemplate equipData = null;
            equipData = DataManager.GetEquipData((uint)itemID);
            // Discards the clone the switch made, e.g. m_itemPre[19] for 14020, because the icon
            // is replaced by the equip asset.
            if (m_itemIcon != null)
                Destroy(m_itemIcon.gameObject);
            // The icon is taken from the object MelreriaTools.IR returns for "Equip/" followed by
            // the equip data's AssetID.
            m_itemIcon = MelreriaTools.IR("Equip/" + equipData.AssetID).GetComponent<UIPicture>();
            // The label is the localized equip name, then " x", then the count; count 5 gives
            // "<name> x5".
            m_count.text = TextManager.Instance.GetString((int)equipData.EquipName) + " x" + count.ToString();
        }
        else
        {
            // Non-equipment IDs get their localized name from the item template and use the same "
            // x" count format.
            m_count.text = "" + TextManager.Instance.GetString((int)DataManager.GetItemTplt((uint)itemID).ItemName) + " x" + count.ToString();
        }

        // Parenting happens after both branches, so it applies whichever way the icon was
        // produced.
        m_itemIcon.transform.parent = m_iconH;
        // Unity draws the icon only with cameras whose culling mask includes the "activity2"
        // layer.
        m_itemIcon.gameObject.layer = LayerMask.NameToLayer("activity2");
        // The icon is centred on m_iconH and offset by -2 on the local z axis.
        m_itemIcon.transform.localPosition = new Vector3(0, 0, -2);
    }
	// Update is called once per frame
	void Update () {
	}
}
