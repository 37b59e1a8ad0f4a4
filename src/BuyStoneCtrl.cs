using UnityEngine;

/// <summary>
/// The buy-crystals panel of the network panels (NetworkShowCtrl.ShowBuyStonePlane): each time it opens it asks the server for
/// the top-up offers (PayItemReq) and lists them, the sum of each from PayMoneyTemplate; a tapped offer is paid through the
/// platform SDK (SdkPay). The crystals come from the game server once the platform reports the payment to it.
/// </summary>
public class BuyStoneCtrl : MonoBehaviour
{
    public UIScrollList m_list;
    public GameObject m_itemPre;
    public UIButton m_btnClose;

    void Awake()
    {
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_PayItemRelt>(CMsg_GTC_PayItemReltCallBack);
        m_btnClose.SetValueChangedDelegate((IUIObject obj) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            gameObject.SetActive(false);
        });
    }

    void OnEnable()
    {
        m_list.ClearList(true);
        NetworkMaster.Instance.SendMsg(new CMsg_CTG_PayItemReq());
    }

    void CMsg_GTC_PayItemReltCallBack(string peerID, CMsg_GTC_PayItemRelt message)
    {
        m_list.ClearList(true);
        for (int i = 0; i < message.m_ubCount; i++)
        {
            PayMoneyTemplate pay = DataManager.GetPayMoneyTplt(message.m_SPayItems[i].m_unPayID);
            if (pay == null)
            {
                continue;
            }
            UIListItem item = m_list.CreateItem(m_itemPre, i) as UIListItem;
            item.transform.FindChild("money").GetComponent<TextMesh>().text = pay.payMin.ToString();
            item.transform.FindChild("buy").GetComponent<UIButton>().SetValueChangedDelegate((IUIObject obj) =>
            {
                MusicCtrl1.Instance.PlayButtonSound();
                SdkExternalFacade.IR.CurSdk.SdkPay(pay.payID.ToString(), (int)pay.payMin, 1, pay.payMin.ToString());
            });
        }
    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_PayItemRelt>(CMsg_GTC_PayItemReltCallBack);
    }
}
