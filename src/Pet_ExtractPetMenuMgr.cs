using UnityEngine;

/// <summary>
/// Confirmation menu for a paid pet draw, opened by Item_PetGiving: shows the crystal cost and,
/// on OK, sends the draw with crystals (type 2) for that card.
/// </summary>
public class Pet_ExtractPetMenuMgr : MonoBehaviour
{
    public TextMesh tmNeedCrystal;
    public UIButton btnEnsure;
    public UIButton btnCancel;

    private Item_PetGiving petGiving;

    void Start()
    {
        btnEnsure.SetValueChangedDelegate(EnsureClick);
        btnCancel.SetValueChangedDelegate(delegate(IUIObject obj)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            Close();
        });
    }

    public void SetData(Item_PetGiving petGiving, string needCrystal)
    {
        this.petGiving = petGiving;
        tmNeedCrystal.text = needCrystal;
    }

    /// <summary>
    /// Too few crystals opens the crystal shop. Otherwise the manager records which card and kind
    /// of draw was sent, as the free draw does, and the input block stays up until the reply.
    /// </summary>
    void EnsureClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        if (PlayerDataCtrl.Instance.m_unStone < petGiving.NeedCrystalCount)
        {
            NetworkShowCtrl.instance.ShowBuyStonePlane();
            Close();
            return;
        }

        PetGivingMgr mgr = petGiving.petGivingMgr;
        mgr.IsGetCu = petGiving.IsCu;
        mgr.IsFree = false;
        mgr.LastSendGetPetGift = petGiving;
        mgr.protectedCollider.SetActive(true);
        PlayerDataCtrl.Instance.ActivityDisplayGetedPetInfo =
            new PlayerDataCtrl.ActivityDisplayGetedPet(mgr.activity.DisplayGetedPetInfo);

        CMsg_CTG_PetGetGiftReq req = new CMsg_CTG_PetGetGiftReq();
        req.m_uType = 2;
        req.m_uPos = (byte)petGiving.CurrCardPosID;
        NetworkMaster.Instance.SendMsg(req);
        Close();
    }

    void Close()
    {
        GetComponent<ShowBoxActions>().CloseBox(gameObject);
    }
}
