/*
 * One row of the pet bag list. It shows up to one pet per slot and passes a chosen pet on to
 * PetPacketManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class PetListItemCtrl : MonoBehaviour
{
    public PetPacketManager bagListCtrl;
    public List<OnePetInBagCtrl> pets;
    public void SetData(int index, params SPetInfo[] petDatas)
    {
        for (int i = 0; i < this.pets.Count; i++)
        {
            if (petDatas.Length >= i + 1)
            {
                // index is the overall position of the row's first pet, so slot i shows pet
                // index+i. A row starting at 10 covers 10, 11, 12 and so on.
                this.pets[i].ShowPet(index + i, petDatas[i]);
            }
            else
            {
                this.pets[i].gameObject.SetActive(false);
            }
        }

    }

    public void ChooseOnePet(int index, uint petUid)
    {
        this.bagListCtrl.ChooseOnePet(index, petUid);
    }

    public void ChangePet(int index, SPetInfo info)
    {
        // Here index is a slot within this row, not an overall position.
        pets[index].ChangePet(info);
    }

    public void ChooseShow(int index, bool isChoose)
    {
        pets[index].ChooseShow(isChoose);
    }
    public void HideSelect(int index)
    {
        pets[index].HideSelectObj();
    }

}
