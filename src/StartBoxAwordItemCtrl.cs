/*
 * Fills one reward slot with an icon prefab, a name, a count and a quality frame. ShowItemAndText
 * destroys the previous icon, then the state argument picks the branch: 1 item, 2 equipment, 3
 * pet. Each branch loads a prefab from Resources, parents it to IconPos, and reads the name from
 * the matching data table.
 */
using System.Collections.Generic;

using UnityEngine;


using Debuger;





public class StartBoxAwordItemCtrl : MonoBehaviour {

    #region 公有字段声明

    public Transform IconPos;

    public TextMesh text;

    public TextMesh objNum;

    public int id;

	public List<GameObject> equipBG = new List<GameObject>();
    #endregion

	#region 私有字段声明
	/// <summary>
	/// Icon instantiated by the last ShowItemAndText call; it is destroyed on the next call so
	/// slots do not stack icons.
	/// </summary>
	GameObject item;

    GameObject curItem;
    #endregion

	#region 系统函数
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    #endregion

	#region 界面功能函数

    /// <summary>
    /// 掉落装备物展示
    /// </summary>
    /// <param name="id"></param>
    /// <param name="num"></param>
    /// <param name="state"></param>
    /// <param name="quality"></param>
    public void ShowItemAndText(int id, int num, int state, int quality)
    {
        Debug.Log(id + "  " + num + "  " + state + "  " + quality);
        if(curItem != null)
        {
             curItem.SetActive(false);
        }

        // The previous icon is removed even when state matches no case, so an unknown state leaves
        // the slot without an icon and with its old texts.
        if (item != null)
        {
            Destroy(item);
        }

        switch(state)
        {
            //道具
            case 1:
                ItemTemplate item1 = DataManager.GetItemTplt((uint)id);

                //碎片单独处理
                if (id == 9009)
                {
                    text.text = TextManager.Instance.GetString(875);
                }
                else
                {
                    text.text = TextManager.Instance.GetString((int)item1.ItemName);
                }

                // Items of type 18 load from the pet debris folder at 0.8 scale; other items load
                // from the Items folder as Item followed by the ID, at full scale.
                if (item1.ItemType == 18)
                {
                    GameObject awardItem1 = Resources.Load("Pet/PetDebris/" + id) as GameObject;

                    item = Instantiate(awardItem1, IconPos.position, Quaternion.identity) as GameObject;

                    item.transform.parent = IconPos;

                    item.transform.localPosition = Vector3.zero;

                    item.transform.localScale = Vector3.one * 0.8f;

                }
                else
                {
                    GameObject awardItem1 = Resources.Load("Items/Item" + id) as GameObject;

                    item = Instantiate(awardItem1, IconPos.position, Quaternion.identity) as GameObject;

                    item.transform.parent = IconPos;

                    item.transform.localPosition = Vector3.zero;

                    item.transform.localScale = Vector3.one;
                }
                objNum.text = num.ToString();

                // Only the frame at index quality - 1 stays on, so quality 3 shows equipBG[2].
                // Quality 0 or above 5 hides all five, so equipBG needs at least five entries.
                for (int i = 0; i < 5; i++)
                {
                    if ((i + 1) == quality)
                    {
                        equipBG[i].SetActive(true);
                    }
                    else
                    {
                        equipBG[i].SetActive(false);
                    }
                }

                break;
            //装备
            case 2:

                GameObject awardItem = Resources.Load("Equip/" + id) as GameObject;

                item = Instantiate(awardItem, IconPos.position, Quaternion.identity) as GameObject;

                item.transform.parent = IconPos;

                item.transform.localPosition = Vector3.zero;

                item.transform.localScale = Vector3.one;

                awardItem = null;

                for (int i = 0; i < 5; i++)
                {
                    if ((i + 1) == quality)
                    {
                        equipBG[i].SetActive(true);
                    }
                    else
                    {
                        equipBG[i].SetActive(false);
                    }
                }

                EquipPropertyTemplate equip = DataManager.GetEquipData((uint)id);

                text.text = TextManager.Instance.GetString((int)equip.EquipName);

                objNum.text = num.ToString();

                break;
            //宠物
            case 3:
                GameObject awardPetItem = Resources.Load("Pet/PetIcon/PetIcon" + id) as GameObject;

                item = Instantiate(awardPetItem, IconPos.position, Quaternion.identity) as GameObject;

                item.transform.parent = IconPos;

                item.transform.localPosition = Vector3.zero;

                // Pet icons are scaled to 0.6 and moved to layer 0 (Default). Unlike items and
                // equipment, the name is read straight from the pet template without the text
                // table.
                item.transform.localScale = Vector3.one * 0.6f;

                item.layer = 0;

                awardPetItem = null;

                for (int i = 0; i < 5; i++)
                {
                    if ((i + 1) == quality)
                    {
                        equipBG[i].SetActive(true);
                    }
                    else
                    {
                        equipBG[i].SetActive(false);
                    }
                }

                PetPropertyTemplate pet = DataManager.GetPetProperty((uint)id);

                text.text = pet.name;

                objNum.text = num.ToString();
                break;
            // Unknown states change nothing after the cleanup above.
            default:

                break;
        }
    }
    #endregion
}
