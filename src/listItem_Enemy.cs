/*
 * Fills one row of an enemy list with the enemy's name, level and matching job and head icons.
 * SetData must be called before the row is clicked, since the button handler opens an EnemyGuide
 * panel with the stored info.
 */
using UnityEngine;

public class listItem_Enemy : MWGUIPageMobile
{
    public UIButton m_btnBig;
    public TextMesh m_name;
    public TextMesh m_lv;
    private MyEnemyInfo m_info;

    private EnemyGuide m_enemyGid;
    public EnemyGuide m_enemyGidPre;

    private UIPicture m_job;
    public Transform m_jobP;
    public UIPicture[] m_jobIcon = new UIPicture[5];

    private UIPicture m_head;
    public Transform m_headP;
    public UIPicture[] m_headIcon = new UIPicture[5];

    // Use this for initialization
    void Start()
    {
        m_btnBig.SetValueChangedDelegate(delegate(IUIObject obj)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            m_enemyGid = Object.Instantiate(m_enemyGidPre) as EnemyGuide;
            // The panel is parented four levels above this row, so it does not sit inside the
            // list's hierarchy. It is then placed at a fixed local offset.
            m_enemyGid.transform.parent = this.transform.parent.parent.parent.parent;//物体的父物体transform 节点
            m_enemyGid.transform.localPosition = new Vector3(30, 0, -1045);//位置
            m_enemyGid.SetData(m_info);

        });
    }

    /// <summary>
    /// Job IDs 1 to 5 pick the icon at index id-1; for example, ID 3 uses m_jobIcon[2] and
    /// m_headIcon[2]. Icons are created only while the fields are null, so a later SetData with a
    /// different job keeps the first icons. An ID outside 1 to 5 creates nothing.
    /// </summary>
    void SetIcon(int id)
    {
        switch (id)
        {
            case 1:
                if (m_job == null)
                    m_job = Object.Instantiate(m_jobIcon[0]) as UIPicture;

                if (m_head == null)
                    m_head = Object.Instantiate(m_headIcon[0]) as UIPicture;
                break;
            case 2:
                if (m_job == null)
                    m_job = Object.Instantiate(m_jobIcon[1]) as UIPicture;

                if (m_head == null)
                    m_head = Object.Instantiate(m_headIcon[1]) as UIPicture;
                break;
            case 3:
                if (m_job == null)
                    m_job = Object.Instantiate(m_jobIcon[2]) as UIPicture;

                if (m_head == null)
                    m_head = Object.Instantiate(m_headIcon[2]) as UIPicture;
                break;
            case 4:
                if (m_job == null)
                    m_job = Object.Instantiate(m_jobIcon[3]) as UIPicture;

                if (m_head == null)
                    m_head = Object.Instantiate(m_headIcon[3]) as UIPicture;
                break;
            case 5:
                if (m_job == null)
                    m_job = Object.Instantiate(m_jobIcon[4]) as UIPicture;

                if (m_head == null)
                    m_head = Object.Instantiate(m_headIcon[4]) as UIPicture;
                break;
            default:
                break;
        }

        // Each created icon goes on the FriendsItem layer and under its anchor, at local z -1.
        if (m_job != null)
        {
            m_job.gameObject.layer = LayerMask.NameToLayer("FriendsItem");
            m_job.transform.parent = m_jobP;
            m_job.transform.localPosition = new Vector3(0, 0, -1);
        }

        if (m_head != null)
        {
            m_head.gameObject.layer = LayerMask.NameToLayer("FriendsItem");
            m_head.transform.parent = m_headP;
            m_head.transform.localPosition = new Vector3(0, 0, -1);
        }
    }

    public void SetData(MyEnemyInfo info)
    {
        m_info = info;

        SetIcon(info.m_jobID);
        m_name.text = info.m_nameSZ;
        m_lv.text = info.m_level.ToString();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
