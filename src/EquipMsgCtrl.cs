/*
 * Runs the detail popup for an item in the bag: it compares the item with the equipped one and
 * sends wear, resolve or enhance actions for it. ShowEquipMsgPlane stores the target in equipData,
 * which every button handler reads, so it must be called before any button is used. Init registers
 * the resolve-result network handler and PlayerDataCtrl.addItem, and OnDestroy removes both.
 * EquipSucceed and EquipFail close the popup once the wear outcome is known.
 */
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

public class EquipMsgCtrl : MonoBehaviour
{
    public BagCtrl bagCtrl;
    public UIButton equipBtn;
    public UIButton equipExBtn;
    public UIButton resolveBtn;
    public UIButton quitBtn;
    public Equip1Ctrl equip1;
    public Equip2Ctrl equip2;
    public EquipRelove equipRelove;

    [MultiLanguage(MultiLanguageAttribute.TextType.PerfabPath)]
    public string planeUrl;

    [MultiLanguage(MultiLanguageAttribute.TextType.PerfabName)]
    public string confirmPreName;

    /// <summary>
    /// The item shown in the popup; its m_uID identifies it in the wear and resolve requests.
    /// </summary>
    private SEquipItem equipData;

    void Start()
    {
        Init();
    }

    void Update()
    {

    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EquipResoleRelt>(CMsg_GTC_EquipResoleReltCallBack);
        PlayerDataCtrl.Instance.addItem = null;
    }

    public void Init()
    {
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EquipResoleRelt>(CMsg_GTC_EquipResoleReltCallBack);
        equipBtn.SetValueChangedDelegate(EquipBtnClick);
        resolveBtn.SetValueChangedDelegate(ResolveBtnClick);
        quitBtn.SetValueChangedDelegate(QuitBtnClick);
        equipExBtn.SetValueChangedDelegate(EquipExBtnClick);
        PlayerDataCtrl.Instance.addItem = new PlayerDataCtrl.AddItem(AddEquipParts);
        equipRelove.gameObject.SetActive(false);
    }

    private int curEquipQuality;

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name='targetEquip'>
    /// 设置目标装备信息
    /// </param>
    /// <param name='curEquip'>
    /// 当前装备的装备信息
    /// </param>
    public void ShowEquipMsgPlane(SEquipItem targetEquip, SEquipItem curEquip)
    {
        equipData = targetEquip;
        equip1.ShowEquipData(targetEquip);
        equip1.SetQuality(targetEquip.m_uQuality);

        // The comparison panel appears only when something is equipped in that slot.
        if (curEquip.m_unItemID != 0)
        {
            equip2.gameObject.SetActive(true);
            equip2.ShowCurrentEquip(curEquip,targetEquip);
        }
        else
        {
            equip2.gameObject.SetActive(false);
        }
    }

    #region 按钮点击事件
    public void EquipBtnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        // Marks the bag as being in an equip operation before the request goes out. The do type is
        // 1 here, while UnEquipMsgCtrl sends 2 with the same message.
        bagCtrl.curCtrlState = BagCtrl.CtrlState.equip;
        CMsg_CTG_EquipWearReq msg = new CMsg_CTG_EquipWearReq();
        msg.m_uDoType = (byte)1;
        msg.m_uEquipID = (uint)equipData.m_uID;
        NetworkMaster.Instance.SendMsg(msg);
    }

    public void EquipExBtnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();

        // Static fields carry the item and the mode into the enhance-and-compose state that is
        // entered next.
        EquipExAndCompose.initEquipData = equipData;
        EquipExAndCompose.curState = EquipExAndCompose.State.EquipEX;
        GameMaster.Instance.GetFSM().ChangeState(Game_EquipExAndComposeState.Instance());
    }

    public void ResolveBtnClick(IUIObject obj)
    {
        // Quality 4 or higher goes through a confirm panel, which is instantiated from planeUrl +
        // confirmPreName and given this control. Lower qualities send the resolve request at once.
        if (equipData.m_uQuality >= 4)
        {
            GameObject obj1 = Resources.Load(planeUrl + confirmPreName) as GameObject;
            GameObject plane = Instantiate(obj1, obj1.transform.position, Quaternion.identity) as GameObject;
            ConfirmResolve confirmResolve = plane.GetComponent<ConfirmResolve>();
            confirmResolve.SetData(this);
            obj1 = null;
        }
        else
        {
            ResolveOnclick();
        }
    }

    public void ResolveOnclick()
    {
        MusicCtrl1.Instance.PlayButtonSound();
        CMsg_CTG_EquipResoleReq msg = new CMsg_CTG_EquipResoleReq();
        msg.m_uItemID = equipData.m_uID;
        NetworkMaster.Instance.SendMsg(msg);
    }

    public void QuitBtnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
    }

    #endregion 按钮点击事件

    #region 回调事件


    /// <summary>
    /// 穿上装备回调
    /// </summary>
    public void EquipSucceed()
    {
        bagCtrl.Equip(equipData);
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
    }

    /// <summary>
    /// 穿上装备失败回调
    /// </summary>
    public void EquipFail()
    {
        GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(786),true);
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
    }


    private void CMsg_GTC_EquipResoleReltCallBack(string peerID, CMsg_GTC_EquipResoleRelt message)
    {
        // Result 1 closes the popup; any other result leaves it open and shows the failure text.
        if (message.m_uResult == 1)
        {
            Debug.Log("分解装备成功");
            gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
        }
        else
        {
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(632), true);
        }
    }

    public void AddEquipParts(CMsg_GTC_RoleAddItemRelt item)
    {
        // The equipRelove panel is shown with the received count only when the added item's ID
        // matches and no batch delete is in progress.
        if (item.m_ItemID == 10001 && PlayerDataCtrl.Instance.BatchDeleteEquipFun == null)
        {
            equipRelove.gameObject.SetActive(true);
            equipRelove.SetData((int)item.m_ubCount);
        }
    }

    #endregion
}
