using UnityEngine;

/// <summary>
/// Batch dismantle panel of the bag, opened for the column shown (weapon 1, clothes 2,
/// accessories 3). Each quality button asks the server to dismantle every piece of that column
/// up to that quality (1 white, 2 green, 3 blue); the reply removes the pieces from the bag
/// and shows how many parts were gained.
/// </summary>
public class BagDecomposition : MonoBehaviour
{
    public UIButton[] qualityBtns;
    public UIButton btnClose;
    public TextMesh columnText;
    public TextMesh resultText;

    private byte equipType = 1;

    void Start()
    {
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipFastResoleRelt>(CMsg_GTC_EquipFastResoleReltCallBack));
        for (int i = 0; i < qualityBtns.Length; i++)
        {
            byte quality = (byte)(i + 1);
            qualityBtns[i].SetValueChangedDelegate(delegate { Resolve(quality); });
        }
        btnClose.SetValueChangedDelegate(delegate
        {
            MusicCtrl1.Instance.PlayButtonSound();
            gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
        });
        resultText.text = string.Empty;
    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipFastResoleRelt>(CMsg_GTC_EquipFastResoleReltCallBack));
    }

    public void SetData(CurrOpenColumnType type)
    {
        equipType = (byte)((int)type + 1);
        // Texts 645 to 647 name the weapon, clothes and accessory kinds.
        columnText.text = TextManager.Instance.GetString(644 + equipType);
    }

    void Resolve(byte quality)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        CMsg_CTG_EquipFastResoleReq req = new CMsg_CTG_EquipFastResoleReq();
        req.m_uEquipType = equipType;
        req.m_uType = quality;
        NetworkMaster.Instance.SendMsg(req);
    }

    /// <summary>
    /// The bag list refreshes through PlayerDataCtrl.BatchDeleteEquipFun, which BagCtrl set before
    /// opening this panel.
    /// </summary>
    void CMsg_GTC_EquipFastResoleReltCallBack(string peerID, CMsg_GTC_EquipFastResoleRelt message)
    {
        if (message.m_ubCount == 0)
        {
            resultText.text = TextManager.Instance.GetString(632);
            return;
        }
        PlayerDataCtrl.Instance.BatchDeleteEquip(message.m_uint32s, message.m_uEquipType);
        resultText.text = TextManager.Instance.GetString(635) + " X " + message.m_unResolveNum;
    }
}
