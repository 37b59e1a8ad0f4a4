/*
 * Fills one row of bag slots from a list of items and passes a slot's choice on to BagListCtrl.
 * SetData shows item i in slot i. For example, four slots with two items show slots 0 and 1, while
 * slots 2 and 3 are hidden and deactivated.
 */
using System.Collections.Generic;
using UnityEngine;

public class EquipListItemCtrl : MonoBehaviour
{
    public List<OneEquipInBagCtrl> equips;
    public BagListCtrl bagListCtrl;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetData(params SEquipItem[] equipDatas)
    {
        for (int i = 0; i < equips.Count; i++)
        {
            if (equipDatas.Length >= i + 1)
            {
                equips[i].ShowEquip(equipDatas[i]);
            }
            else
            {
                equips[i].HideEquip();
                equips[i].gameObject.SetActive(false);
            }
        }
    }

    public void ChooseOneEquip(SEquipItem equipData)
    {
        bagListCtrl.ChooseOneEquip(equipData);
    }
}
