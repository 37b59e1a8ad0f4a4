using UnityEngine;

/// <summary>
/// "Ask friends" tab of the activity page: shows the player's own invite code and how many
/// players used it, lets the player enter a friend's code, and lists the four invite awards
/// (FriendInvitationTemplate rows) with a claim button once enough friends were invited.
/// </summary>
public class AskFriendsMgr : MonoBehaviour
{
    public TextMesh myInviteCode;
    public TextMesh invitedNum;
    public TextShower inputCode;
    public UIButton btnActivate;

    /// <summary>
    /// One entry per award slot, in the order the server lists the awards.
    /// </summary>
    public TextMesh[] awardNeed;
    public UIButton[] btnGet;
    public GameObject[] getedMark;

    private SInviteAward[] awards;
    private int lastGetIndex = -1;

    void Start()
    {
        btnActivate.SetValueChangedDelegate(BtnActivateClick);
        for (int i = 0; i < btnGet.Length; i++)
        {
            int index = i;
            btnGet[i].SetValueChangedDelegate(delegate { BtnGetClick(index); });
        }
    }

    /// <summary>
    /// An award with a non-zero state is already claimed; the others can be claimed once num
    /// reaches the award's FriendNum.
    /// </summary>
    public void SetData(byte num, string inviteCode, SInviteAward[] inviteAwards)
    {
        awards = inviteAwards;
        myInviteCode.text = inviteCode;
        invitedNum.text = num.ToString();
        for (int i = 0; i < btnGet.Length; i++)
        {
            bool has = i < awards.Length && awards[i].m_unInviteAwardID != 0;
            FriendInvitationTemplate t = has ? DataManager.GetInvitation(awards[i].m_unInviteAwardID) : null;
            bool geted = has && awards[i].m_uState != 0;
            awardNeed[i].text = t != null ? num + "/" + t.FriendNum : string.Empty;
            getedMark[i].SetActive(geted);
            btnGet[i].gameObject.SetActive(t != null && !geted);
            btnGet[i].controlIsEnabled = t != null && num >= t.FriendNum;
        }
    }

    /// <summary>
    /// Called after a successful claim: the claimed award's button gives way to the claimed mark.
    /// </summary>
    public void HideGetedButton()
    {
        if (lastGetIndex < 0)
        {
            return;
        }
        btnGet[lastGetIndex].gameObject.SetActive(false);
        getedMark[lastGetIndex].SetActive(true);
        lastGetIndex = -1;
    }

    void BtnGetClick(int index)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        lastGetIndex = index;
        CMsg_CTG_GetInviteAwardReq req = new CMsg_CTG_GetInviteAwardReq();
        req.m_unInviteAwardID = awards[index].m_unInviteAwardID;
        NetworkMaster.Instance.SendMsg(req);
    }

    void BtnActivateClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        string code = inputCode.realString.Trim();
        if (code.Length == 0)
        {
            return;
        }
        CMsg_CTG_ActivateInviteCodeReq req = new CMsg_CTG_ActivateInviteCodeReq();
        req.m_uInviteCode = code;
        NetworkMaster.Instance.SendMsg(req);
    }
}
