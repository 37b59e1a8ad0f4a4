/*
 * Fills one row of a friend list with name, level, heart level and job icons, and sets two
 * markers: one for whether a gift was already given, one for whether the player holds certain
 * items. Opening the friend detail panel and the gift-sending panel both read the info stored by
 * SetData, so SetData must come first. The marker methods are public, so they can be run again
 * without reloading the row.
 */
using UnityEngine;

public class listItem_Friend : MWGUIPageMobile { 

    public UIButton m_btnBig;
    public TextMesh m_name;
    public UIButton m_btnGift;
    public TextMesh m_lv;
    public TextMesh m_heart;

    private UIPicture m_job;
    public Transform m_jobP;
    public UIPicture[] m_jobIcon = new UIPicture[5];

    private UIPicture m_head;
    private int m_uID;
    public Transform m_headP;
    public UIPicture[] m_headIcon = new UIPicture[5];

    public FriendGuide m_friendPre;

    private FriendGuide m_friendGid;
    public GameObject GivetedAngleSign;
    public GameObject CanGetAngleSign;
    private MyFriendInfo m_info;
    public SendGiftFrame m_sendGiftFraPre;
    private SendGiftFrame m_sendGift;
	// Use this for initialization
	void Start () {
        m_btnBig.SetValueChangedDelegate(delegate(IUIObject obj)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            m_friendGid =  Object.Instantiate(m_friendPre) as FriendGuide;
            m_friendGid.transform.parent = this.transform.parent.parent.parent.parent;//物体的父物体transform 节点
            m_friendGid.transform.localPosition = new Vector3(30, 0, -1045);//位置
            m_friendGid.SetData(m_info);
        });

        m_btnGift.SetValueChangedDelegate(delegate(IUIObject obj)
            {
                MusicCtrl1.Instance.PlayButtonSound();
                m_sendGift =  Object.Instantiate(m_sendGiftFraPre) as SendGiftFrame;
                // Besides the friend's fields, the gift panel receives this row itself.
                m_sendGift.transform.parent = this.transform.parent.parent.parent.parent;
                m_sendGift.transform.localPosition = new Vector3(0, 0,- 1045);
                m_sendGift.SetData(m_info.m_nameSZ,m_info.m_uID,m_info.m_bGiftGived,m_info.m_bGiveMe,m_info.m_heartLevel, this);
            });
	}
    /// <summary>
    /// Job IDs 1 to 5 map to index id-1 in both icon arrays. Icons are created only while the
    /// fields are null, so later calls cannot switch to a different job's icons.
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

    public void SetData(MyFriendInfo info)
    {
        m_info = info;

        SetIcon(info.m_jobID);
        m_name.text = info.m_nameSZ;
        m_lv.text = info.m_level.ToString();
        m_heart.text = info.m_heartLevel.ToString();
        CalcGiveAngleSign();
        CalcGetGiftBag();
    }


    /// <summary>
    /// m_bGiftGived是否赠送过
    /// m_heartCount是否可赠送
    /// </summary>
    public void CalcGiveAngleSign()
    {
        // Both sides of this test share !m_bGiftGived and together cover every heartCount, so the
        // sign is hidden whenever no gift has been given.
        if ((!m_info.m_bGiftGived && m_info.m_heartCount > 0) || (!m_info.m_bGiftGived && m_info.m_heartCount <= 0))
        {
            GivetedAngleSign.SetActive(false);
        }

        // The sign shows only when a gift was given and heartCount is above zero. If a gift was
        // given but heartCount is zero or less, the sign keeps whatever state it had.
        if (m_info.m_bGiftGived && m_info.m_heartCount > 0)
        {
            GivetedAngleSign.SetActive(true);
        }

    }

    public void CalcGetGiftBag()
    {
        bool res = false;

        // Checks the four item IDs 7006 to 7009 inclusive. A count above zero for any one of them
        // shows the marker.
        for (int i = 7006; i <= 7009; i++)
        {
            if (PlayerDataCtrl.Instance.GetItemCountByID(i) > 0)
            {
                res = true;
            }
        }
        CanGetAngleSign.SetActive(res);
    }
    // Update is called once per frame
    void Update()
    {
    }
}
