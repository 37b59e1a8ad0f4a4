using UnityEngine;

/// <summary>
/// Search result of AddFriend: the one player found by name, with an add button and a close
/// button. AddFriend destroys it before showing the next result.
/// </summary>
public class SerItem_AddFriend : MonoBehaviour
{
    public UIButton m_btnAdd;
    public UIButton m_btnClose;
    public TextMesh m_name;
    public TextMesh m_lv;
    public TextMesh m_att;
    public TextMesh m_life;

    private UIPicture m_job;
    public Transform m_jobP;
    public UIPicture[] m_jobIcon = new UIPicture[5];

    private SBriefInfoToAdd m_info;

    void Start()
    {
        m_btnAdd.SetValueChangedDelegate(delegate(IUIObject obj)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            CMsg_CTG_AddFriendReq msg = new CMsg_CTG_AddFriendReq();
            msg.m_unRoleID = m_info.m_unRoleID;
            NetworkMaster.Instance.SendMsg(msg);
            m_btnAdd.controlIsEnabled = false;
        });

        m_btnClose.SetValueChangedDelegate(delegate(IUIObject obj)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            Destroy(gameObject);
        });
    }

    public void SetData(SBriefInfoToAdd info)
    {
        m_info = info;

        // Race ids 1 to 5 use icon slots 0 to 4.
        if (m_job == null && info.m_unRace >= 1 && info.m_unRace <= m_jobIcon.Length)
        {
            m_job = Object.Instantiate(m_jobIcon[info.m_unRace - 1]) as UIPicture;
            m_job.transform.parent = m_jobP;
            m_job.transform.localPosition = new Vector3(0, 0, -1);
        }
        m_name.text = info.m_szName;
        m_lv.text = info.m_ubLevel.ToString();
        m_att.text = info.m_unAttack.ToString();
        m_life.text = info.m_unBlood.ToString();
    }
}
