using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The enhance and compose screen (prefab "EquipExAndCompose"). curState, set before the screen is
/// opened, picks the tab; initEquipData, when set, is the piece chosen first. The enhance tab shows
/// the chosen piece with the rate and bonus of its next enhance level, its cost and its wish number
/// (asked of the server); short of gold or stones, enhancing opens the quick buy. The compose tab
/// hands the piece to EquipComposeCtrl. Both replies put the changed piece back into the player's lists.
/// </summary>
public class EquipExAndCompose : MonoBehaviour
{
    public enum State
    {
        EquipEX,
        EquipCompose,
    }

    public static State curState = State.EquipEX;
    public static SEquipItem initEquipData;

    public CurrEquipContainer curEquipContainer;
    public EquipComposeCtrl equipComposeCtrl;
    public GameObject exPanel;
    public Equip1Ctrl exEquip;
    public TextMesh exRate;
    public TextMesh exLevelNum;
    public TextMesh wishNum;
    public TextMesh needGold;
    public TextMesh needStone;
    public UIButton btnEX;
    public UIButton btnCompose;
    public UIButton btnEnhance;
    public UIButton btnBack;
    public FastBuyAdvance fastBuyPre;
    public Transform planePos;

    private SEquipItem curEquip;
    private bool chooseInit;
    private EquipComposeTemplate exCost;
    private int exGold;

    void Start()
    {
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EqiupEnhanceRelt>(CMsg_GTC_EqiupEnhanceReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipComposeRelt>(CMsg_GTC_EquipComposeReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EqiupWishNumRelt>(CMsg_GTC_EqiupWishNumReltCallBack));
        btnEX.SetValueChangedDelegate(delegate { ShowState(State.EquipEX); });
        btnCompose.SetValueChangedDelegate(delegate { ShowState(State.EquipCompose); });
        btnEnhance.SetValueChangedDelegate(BtnEnhanceClick);
        btnBack.SetValueChangedDelegate(delegate
        {
            MusicCtrl1.Instance.PlayButtonSound();
            GameMaster.Instance.GetFSM().ChangeState(Game_BagState.Instance());
        });
        ShowState(curState);
        // Chosen on the first Update, after the slot container has preselected a worn piece.
        chooseInit = initEquipData.m_uID != 0;
    }

    void Update()
    {
        if (chooseInit)
        {
            chooseInit = false;
            ChooseEquip(initEquipData);
            initEquipData = new SEquipItem();
        }
    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EqiupEnhanceRelt>(CMsg_GTC_EqiupEnhanceReltCallBack));
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipComposeRelt>(CMsg_GTC_EquipComposeReltCallBack));
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EqiupWishNumRelt>(CMsg_GTC_EqiupWishNumReltCallBack));
    }

    void ShowState(State state)
    {
        curState = state;
        exPanel.SetActive(state == State.EquipEX);
        equipComposeCtrl.gameObject.SetActive(state == State.EquipCompose);
        if (curEquip.m_uID != 0)
        {
            ChooseEquip(curEquip);
        }
    }

    public void ChooseEquip(SEquipItem equipData)
    {
        curEquip = equipData;
        if (curState == State.EquipCompose)
        {
            equipComposeCtrl.ChooseEquip(equipData);
            return;
        }
        exEquip.ShowEquipData(equipData);
        exEquip.SetQuality(equipData.m_uQuality);
        EquipInhanceTemplate next = DataManager.GetEquipEnhanceData((byte)(equipData.m_ItemLevelEx + 1));
        // Without a next row the piece is fully enhanced.
        btnEnhance.controlIsEnabled = next != null;
        exRate.text = next != null ? next.itemRate + "%" : string.Empty;
        exLevelNum.text = next != null ? "+" + Mathf.RoundToInt((next.levelNum - 1f) * 100f) + "%" : string.Empty;
        // The cost: the gold of the piece's level (its EquipComposeTemplate NeedGold1) times the next
        // level's goldNum, and needNum1 of its stones.
        exCost = next != null ? DataManager.GetEquipComposeData(equipData.m_ItemLevel) : null;
        exGold = exCost != null ? (int)(exCost.NeedGold1 * next.goldNum) : 0;
        needGold.text = exCost != null ? exGold.ToString() : string.Empty;
        needStone.text = exCost != null ? PlayerDataCtrl.Instance.GetItemCountByID((int)exCost.needItemID) + "/" + exCost.needNum1 : string.Empty;
        CMsg_CTG_EqiupWishNumReq req = new CMsg_CTG_EqiupWishNumReq();
        req.m_unUID = equipData.m_uID;
        NetworkMaster.Instance.SendMsg(req);
    }

    void CMsg_GTC_EqiupWishNumReltCallBack(string peerID, CMsg_GTC_EqiupWishNumRelt message)
    {
        wishNum.text = message.m_uWishNum.ToString();
    }

    /// <summary>
    /// Opens the quick buy for the items (and gold) an enhance or a compose lacks; once bought, the
    /// piece is shown again with the new counts.
    /// </summary>
    public void ShowFastBuy(int itemID, int price, int lackItem, int lackGold)
    {
        FastBuyAdvance fastBuy = MelreriaTools.IR(fastBuyPre.gameObject, transform, planePos.position).GetComponent<FastBuyAdvance>();
        fastBuy.SetData(itemID, price, lackItem, lackGold);
        fastBuy.FunBuyAfterHandler = delegate { ChooseEquip(curEquip); };
    }

    void BtnEnhanceClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        if (curEquip.m_uID == 0)
        {
            return;
        }
        if (exCost != null)
        {
            int lackStone = Mathf.Max(0, (int)exCost.needNum1 - PlayerDataCtrl.Instance.GetItemCountByID((int)exCost.needItemID));
            int lackGold = Mathf.Max(0, exGold - PlayerDataCtrl.Instance.m_unGold);
            if (lackStone > 0 || lackGold > 0)
            {
                ShowFastBuy((int)exCost.needItemID, (int)DataManager.GetItemTplt(exCost.needItemID).Price, lackStone, lackGold);
                return;
            }
        }
        CMsg_CTG_EqiupEnhanceReq req = new CMsg_CTG_EqiupEnhanceReq();
        req.m_unUID = curEquip.m_uID;
        NetworkMaster.Instance.SendMsg(req);
    }

    void CMsg_GTC_EqiupEnhanceReltCallBack(string peerID, CMsg_GTC_EqiupEnhanceRelt message)
    {
        wishNum.text = message.m_uWishNum.ToString();
        ApplyResult(message.m_uResult, message.m_sEquip);
    }

    void CMsg_GTC_EquipComposeReltCallBack(string peerID, CMsg_GTC_EquipComposeRelt message)
    {
        ApplyResult(message.m_uResult, message.m_sEquip);
    }

    /// <summary>
    /// Result 1 is success: the piece with the same UID is replaced in every list and worn slot,
    /// the slots are redrawn and the piece is shown again. Other results show the failure text and the piece again.
    /// </summary>
    void ApplyResult(byte result, SEquipItem equip)
    {
        if (result != 1)
        {
            MelreriaTools.ShowPw(579);
            ChooseEquip(curEquip);
            return;
        }
        MelreriaTools.ShowPw(578);
        PlayerDataCtrl data = PlayerDataCtrl.Instance;
        Replace(data.weapons, equip);
        Replace(data.clothes, equip);
        Replace(data.accessories, equip);
        Replace(data.allEquips, equip);
        if (data.curWeapon.m_uID == equip.m_uID) data.curWeapon = equip;
        if (data.curClothes.m_uID == equip.m_uID) data.curClothes = equip;
        if (data.curAccessories.m_uID == equip.m_uID) data.curAccessories = equip;
        curEquipContainer.curWeapon.ShowCurrentEquip(data.curWeapon);
        curEquipContainer.curClothes.ShowCurrentEquip(data.curClothes);
        curEquipContainer.curAccessories.ShowCurrentEquip(data.curAccessories);
        ChooseEquip(equip);
    }

    static void Replace(List<SEquipItem> list, SEquipItem equip)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].m_uID == equip.m_uID)
            {
                list[i] = equip;
            }
        }
    }
}
