using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Compose panel of the pet screen (Pet/planeCompose): lists the pet fragments the player holds
/// (Item_PetComposeDebris rows) and composes the chosen row's pet once enough fragments are held.
/// </summary>
public class PetCompose : MonoBehaviour
{
    public UIScrollList petPackageList;
    public GameObject debrisItemPre;
    public UIButton btnCompose;

    private Item_PetComposeDebris currSelectedPetItem;
    /// <summary>
    /// Set by a row when tapped; only the chosen row shows its selection picture.
    /// </summary>
    public Item_PetComposeDebris CurrSelectedPetItem
    {
        get { return currSelectedPetItem; }
        set
        {
            if (currSelectedPetItem != null)
            {
                currSelectedPetItem.selPic.SetActive(false);
            }
            currSelectedPetItem = value;
            if (currSelectedPetItem != null)
            {
                currSelectedPetItem.selPic.SetActive(true);
            }
        }
    }

    void Start()
    {
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_PetComposeRelt>(CMsg_GTC_PetComposeReltCallBack);
        btnCompose.SetValueChangedDelegate(ComposeClick);

        petPackageList.ClearList(true);
        foreach (KeyValuePair<int, int> kv in PlayerDataCtrl.Instance.petDebrisList)
        {
            if (kv.Value < 1)
            {
                continue;
            }
            Item_PetComposeDebris item = petPackageList.CreateItem(debrisItemPre).gameObject.GetComponent<Item_PetComposeDebris>();
            item.selPic.SetActive(false);
            ItemTemplate tplt = DataManager.GetItemTplt((uint)kv.Key);
            item.SetData(TextManager.Instance.GetString((int)tplt.ItemName), kv.Value, this, kv.Key);
        }
    }

    void ComposeClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        CMsg_CTG_PetComposeReq msg = new CMsg_CTG_PetComposeReq();
        msg.m_unPetID = (uint)CurrSelectedPetItem.PetID;
        msg.m_unMaterial = (uint)CurrSelectedPetItem.PetDebrisID;
        NetworkMaster.Instance.SendMsg(msg);
        btnCompose.controlIsEnabled = false;
    }

    /// <summary>
    /// On success the used fragments are taken off the row (a row left empty removes itself) and
    /// off PlayerDataCtrl's fragment table, which the item-removal push does not lower.
    /// </summary>
    void CMsg_GTC_PetComposeReltCallBack(string peerID, CMsg_GTC_PetComposeRelt message)
    {
        if (message.m_uResult == 1 && CurrSelectedPetItem != null)
        {
            MelreriaTools.ShowPw(578);
            Item_PetComposeDebris item = CurrSelectedPetItem;
            int left = item.DebrisCount - item.NeedDebrisCount;
            PlayerDataCtrl.Instance.petDebrisList[item.PetDebrisID] = left;
            if (left < 1)
            {
                CurrSelectedPetItem = null;
            }
            item.DebrisCount = left;
        }
        else
        {
            MelreriaTools.ShowPw(579);
        }
    }

    /// <summary>
    /// Compose is possible only with a row chosen that holds enough fragments.
    /// </summary>
    void Update()
    {
        btnCompose.controlIsEnabled = CurrSelectedPetItem != null && CurrSelectedPetItem.DebrisCount >= CurrSelectedPetItem.NeedDebrisCount;
    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_PetComposeRelt>(CMsg_GTC_PetComposeReltCallBack);
    }
}
