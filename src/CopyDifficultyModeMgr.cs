using UnityEngine;

/// <summary>
/// Difficulty switch of the copy map (1 normal, 2 difficult, 3 nightmare). A tap asks the server
/// to change the copy state; the reply stores the new state and progress and reloads the map.
/// shadow is the input blocker that BGCtrl shows while the map head walks.
/// </summary>
public class CopyDifficultyModeMgr : MonoBehaviour
{
    public MapsCtrl mapsCtrl;
    public GameObject shadow;
    public UIButton normalBtn;
    public UIButton difficultBtn;
    public UIButton nightmareBtn;

    void Start()
    {
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ChangeCopyStateRelt>(CMsg_GTC_ChangeCopyStateReltCallBack));
        normalBtn.SetValueChangedDelegate(delegate { ChangeState(1); });
        difficultBtn.SetValueChangedDelegate(delegate { ChangeState(2); });
        nightmareBtn.SetValueChangedDelegate(delegate { ChangeState(3); });
        shadow.SetActive(false);
    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ChangeCopyStateRelt>(CMsg_GTC_ChangeCopyStateReltCallBack));
    }

    void ChangeState(int state)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        // No request while the head walks or a copy popup is open, or for the state already shown.
        if (state == PlayerDataCtrl.Instance.copyDiffStateID || shadow.activeSelf || mapsCtrl.isShowPlane)
        {
            return;
        }
        CMsg_CTG_ChangeCopyStateReq req = new CMsg_CTG_ChangeCopyStateReq();
        req.m_uCopyState = (byte)state;
        NetworkMaster.Instance.SendMsg(req);
    }

    void CMsg_GTC_ChangeCopyStateReltCallBack(string peerID, CMsg_GTC_ChangeCopyStateRelt message)
    {
        PlayerDataCtrl.Instance.copyDiffStateID = message.m_uCopyState;
        PlayerDataCtrl.Instance.copyDiffState = message.m_uCopyState == 3 ? CopyDifficulty.Nightmare
            : (message.m_uCopyState == 2 ? CopyDifficulty.Difficult : CopyDifficulty.Normal);
        PlayerDataCtrl.Instance.OpenCopyNum = (int)message.m_ubOpenCopyNum;
        PlayerDataCtrl.Instance.OpenCopyGroup = (int)message.m_ubOpenCopyGroup;
        mapsCtrl.SendCMsg_CTG_CopyInfoReqMsg();
    }
}
