/*
 * Shows one friend entry in a list. SetData stores the friend record, clones job and head icons
 * chosen by race id, and fills in the name, level and relation texts. Every frame, Update shows
 * the selection marker only while the selection id set from outside matches the stored friend's
 * role id.
 */
using UnityEngine;

public class listItem_FriendAtt : MWGUIPageMobile
{
    public TextMesh m_name;
    public TextMesh m_lv;
    public TextMesh m_heart;

    UIPicture m_job;
    UIPicture m_head;

    public Transform m_jobP;
    public Transform m_headP;

    SFriendInfo m_info;

    /// <summary>
    /// Selection id set from outside through SetSelID. Update compares it with the stored friend's
    /// m_unRoleID every frame.
    /// </summary>
    int m_selID;
    public int SetSelID { get { return m_selID; } set { m_selID = value; } }

    /// <summary>
    /// Both prefab arrays are indexed by race id minus one, and SetIcon reads only indices 0 to 4.
    /// </summary>
    public UIPicture[] m_headIcon = new UIPicture[5];
    public UIPicture[] m_jobIcon = new UIPicture[5];

    public UIPicture m_sel;

    // Use this for initialization
    void Start()
    {
        // Starts hidden so the item does not look selected before the first Update comparison.
        m_sel.Hide(true);
    }

    void SetIcon(int id)
    {
        // Race ids 1 to 5 map to prefab index 0 to 4, so id 3 clones m_jobIcon[2] and
        // m_headIcon[2]. Any other id creates nothing. A clone is made only while its field is
        // still null, so a later call with a different id keeps the icons made first.
        switch (id)
        {
            case 1:
                {
                    if (m_job == null)
                    {
                        m_job = Instantiate(m_jobIcon[0]) as UIPicture;
                    }

                    if (m_head == null)
                    {
                        m_head = Instantiate(m_headIcon[0]) as UIPicture;
                    }
                }
                break;
            case 2:
                {
                    if (m_job == null)
                    {
                        m_job = Instantiate(m_jobIcon[1]) as UIPicture;
                    }

                    if (m_head == null)
                    {
                        m_head = Instantiate(m_headIcon[1]) as UIPicture;
                    }
                }
                break;
            case 3:
                {
                    if (m_job == null)
                    {
                        m_job = Instantiate(m_jobIcon[2]) as UIPicture;
                    }

                    if (m_head == null)
                    {
                        m_head = Instantiate(m_headIcon[2]) as UIPicture;
                    }
                }
                break;
            case 4:
                {
                    if (m_job == null)
                    {
                        m_job = Instantiate(m_jobIcon[3]) as UIPicture;
                    }

                    if (m_head == null)
                    {
                        m_head = Instantiate(m_headIcon[3]) as UIPicture;
                    }
                }
                break;
            case 5:
                {
                    if (m_job == null)
                    {
                        m_job = Instantiate(m_jobIcon[4]) as UIPicture;
                    }

                    if (m_head == null)
                    {
                        m_head = Instantiate(m_headIcon[4]) as UIPicture;
                    }
                }
                break;
        }

        // Each existing clone goes onto the FriendAttBox layer and is placed under its anchor with
        // unit scale and a local z of -1. This also runs for icons created by an earlier call.
        if (m_job != null)
        {
            m_job.gameObject.layer = LayerMask.NameToLayer("FriendAttBox");
            m_job.transform.parent = m_jobP;
            m_job.transform.localPosition = new Vector3(0, 0, -1);
            m_job.transform.localScale = Vector3.one;
        }
        if (m_head!=null)
        {
            m_head.gameObject.layer = LayerMask.NameToLayer("FriendAttBox");
            m_head.transform.parent = m_headP;
            m_head.transform.localPosition = new Vector3(0, 0, -1);
            m_head.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Must run before Update relies on m_info. The race id picks the icons, and the three numbers
    /// are shown as plain ToString text.
    /// </summary>
    public void SetData(SFriendInfo info)
    {
        m_info = info;

        SetIcon(info.m_unRace);

        m_name.text = info.m_szName;
        m_lv.text = info.m_ubLevel.ToString();
        m_heart.text = info.m_unRelationLevel.ToString();
    }

    protected override void Update()
    {
        base.Update();

        if (m_selID == m_info.m_unRoleID)
        {
            m_sel.Hide(false);
        }
        else
        {
            m_sel.Hide(true);
        }
    }
}
