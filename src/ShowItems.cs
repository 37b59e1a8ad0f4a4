/*
 * Puts one reward icon under IconAnchor for a given ID and count. The ID is looked up as equipment
 * first and, if that fails, as an item. The matching prefab is loaded from Resources, instantiated
 * as a child of IconAnchor and kept in equip, so the next call destroys it first.
 * SetShowIconReturnGo does the same without logging and returns the instance.
 */
using UnityEngine;

public class ShowItems : MonoBehaviour
{
    /// <summary>
    /// The icon instance currently shown; it is replaced on each call with a non-zero ID.
    /// </summary>
    private GameObject equip;
    public string equipIconPath;//装备icon路径
    public string itemsPath;//道具icon路径
    public string layerName;
    public Transform IconAnchor;
    public TextMesh countText;
   
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetShowIcon(uint id,uint count,uint quality)
    {
        // ID 0 returns before anything changes, so the previous icon and text stay.
        if (id==0)
        {
            return;
        }

        if (equip != null)
        {
            // Destroy removes the object at the end of the frame, after the new icon is already
            // attached.
            GameObject.Destroy(equip);
        }


       GameObject prefab = null;
       EquipPropertyTemplate data1 = DataManager.GetEquipData(id);
        if (data1!=null)
        {
            // Equipment prefabs are named by the template's AssetID, and items by "Item" plus the
            // ID.
            prefab = Resources.Load(equipIconPath + data1.AssetID.ToString()) as GameObject;
            SetItemShowText(TextManager.Instance.GetString((int)data1.EquipName), count.ToString());
        }
        else
        {
            Debuger.Deb.Log(string.Format(" 【 该物品为道具， ID：{0}】",id.ToString()));
            ItemTemplate data2 = DataManager.GetItemTplt(id);
            prefab = Resources.Load(itemsPath + "Item" + id.ToString()) as GameObject;
            SetItemShowText(TextManager.Instance.GetString((int)data2.ItemName),count.ToString());
            Debuger.Deb.Log("当前加载到了一件道具，对应的道具ID为：Item" + id.ToString());
        }

        equip = Instantiate(prefab, IconAnchor.position, Quaternion.identity) as GameObject;
        // The icon is parented and then reset to local zero position and unit scale, so it sits
        // exactly on the anchor at its prefab size.
        equip.transform.parent = IconAnchor;
        equip.transform.localPosition = Vector3.zero;
        equip.transform.localScale = Vector3.one;

        // An empty layerName leaves the prefab's own layer.
        if (layerName != string.Empty)
        {
            equip.layer = LayerMask.NameToLayer(layerName);
        }
        prefab = null;
    }

    /// <summary>
    /// 设置显示图标并获取显示对象
    /// </summary>
    /// <param name="id"></param>
    /// <param name="count"></param>
    /// <param name="quality"></param>
    /// <returns></returns>
    public GameObject SetShowIconReturnGo(uint id, uint count, uint quality)
    {
        if (id== 0)
        {
            return null;
        }

        if (equip != null)
        {
            GameObject.Destroy(equip);
        }


        GameObject prefab = null;
        EquipPropertyTemplate data1 = DataManager.GetEquipData(id);
        if (data1 != null)
        {
            prefab = Resources.Load(equipIconPath + data1.AssetID.ToString()) as GameObject;
            SetItemShowText(TextManager.Instance.GetString((int)data1.EquipName), count.ToString());
        }
        else
        {
            ItemTemplate data2 = DataManager.GetItemTplt(id);
            prefab = Resources.Load(itemsPath + "Item" + id.ToString()) as GameObject;
            SetItemShowText(TextManager.Instance.GetString((int)data2.ItemName), count.ToString());
        }


        equip = Instantiate(prefab, IconAnchor.position, Quaternion.identity) as GameObject;
        equip.transform.parent = IconAnchor;
        equip.transform.localPosition = Vector3.zero;
        equip.transform.localScale = Vector3.one;

        if (layerName != string.Empty)
        {
            equip.layer = LayerMask.NameToLayer(layerName);
        }
        prefab = null;

        return equip;
    }

    /// <summary>
    /// 设置获得的物品的数量
    /// </summary>
    /// <param name="name"></param>
    /// <param name="count"></param>
    private void SetItemShowText(string name, string count)
    {
        // Only the count is displayed; the name argument is not used here.
        countText.text = count;
    }

    private void SetItemShowTextContainName(string name, string count)
    {
        // Shows the name and count together; for example, name "A" and count "3" give "A x3".
        countText.text = name + " x" + count;
    }
}
