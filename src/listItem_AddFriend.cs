using UnityEngine;

/// <summary>
/// Row of the suggested-friends list in AddFriend: class icon, name, level and an add button. The
/// extra row after a long list is a refresh row that asks the server for new suggestions.
/// </summary>
public class listItem_AddFriend : MonoBehaviour
{
    public UIButton m_btnAdd;
    public UIButton m_btnRefresh;
    /// <summary>
    /// Holds the player part of the row (icon, texts, add button); hidden on the refresh row.
    /// </summary>
    public GameObject m_playerPart;
    public TextMesh m_name;
    public TextMesh m_lv;
    public TextMesh m_att;

    private UIPicture m_job;
    public Transform m_jobP;
    public UIPicture[] m_jobIcon = new UIPicture[5];

    private AddFriendInfo m_info;
    private bool m_bRefresh;

    void Start()
    {
        m_btnAdd.SetValueChangedDelegate(delegate(IUIObject obj)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            // The reply (AddFriendRelt) is shown by AddFriend; one request per row.
            CMsg_CTG_AddFriendReq msg = new CMsg_CTG_AddFriendReq();
            msg.m_unRoleID = (uint)m_info.m_uID;
            NetworkMaster.Instance.SendMsg(msg);
            m_btnAdd.controlIsEnabled = false;
        });

        m_btnRefresh.SetValueChangedDelegate(delegate(IUIObject obj)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            NetworkMaster.Instance.SendMsg(new CMsg_CTG_RefreshListReq());
        });
    }

    /// <summary>
    /// Job ids 1 to 5 use icon slots 0 to 4. The icon is made once, so a second call with the same
    /// row keeps it.
    /// </summary>
    void SetIcon(int id)
    {
        if (m_job == null && id >= 1 && id <= m_jobIcon.Length)
        {
            m_job = Object.Instantiate(m_jobIcon[id - 1]) as UIPicture;
            m_job.transform.parent = m_jobP;
            m_job.transform.localPosition = new Vector3(0, 0, -1);
        }
    }

    public void SetData(AddFriendInfo info, bool bRefresh)
    {
        m_info = info;
        m_bRefresh = bRefresh;

        m_playerPart.SetActive(!m_bRefresh);
        m_btnRefresh.gameObject.SetActive(m_bRefresh);
        if (m_bRefresh)
        {
            return;
        }

        SetIcon(info.m_jobID);
        m_name.text = info.m_nameSZ;
        m_lv.text = info.m_level.ToString();
        m_att.text = info.m_att.ToString();
    }
}
