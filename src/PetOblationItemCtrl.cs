/*
 * One row of offering items in the pet package list. It does for SOblation entries what
 * PetListItemCtrl does for pets: it shows each entry in a slot and passes a chosen item on to
 * PetPacketManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class PetOblationItemCtrl : MonoBehaviour
{
    public PetPacketManager bagListCtrl;
    public List<OneOblationInPackage> items;

    public void SetData(int index, params SOblation[] propDatas)
    {
        for (int i = 0; i < this.items.Count; i++)
        {
            if (propDatas.Length >= i + 1)
            {
                // Slot i shows item index+i, so index is the overall position of the row's first
                // item. Slots past the supplied count are hidden.
                this.items[i].ShowProp(index + i, propDatas[i]);
            }
            else
            {
                this.items[i].gameObject.SetActive(false);
            }
        }

    }

    public void ChooseOneProp(int index, uint propID)
    {
        this.bagListCtrl.ChooseOneProp(index, propID);
    }

    public void ChangeProp(int index, SOblation info)
    {
        // Here index is a slot within the row, not an overall position.
        items[index].ChangeProp(info);
    }

    public void ChooseShow(int index, bool isChoose)
    {
        items[index].ChooseShow(isChoose);
    }
    public void HideSelect(int index)
    {
        items[index].HideSelectObj();
    }

}
