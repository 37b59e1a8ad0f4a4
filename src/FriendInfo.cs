/*
 * Shows one friend's profile page. SetData takes a MyFriendInfo record, sets the job icon and
 * name, spawns a role model under RolePos, and fills the level, heart progress, attack and life
 * texts. It also caches the friend's id, name, gift flags and heart level in private fields. Start
 * wires the buttons, and the chat, gift and delete handlers read those cached fields when clicked,
 * so SetData must run before any of them is pressed.
 */
using UnityEngine;

public class FriendInfo : MWGUIPageMobile
{

    public UIButton m_btnChat;
    public UIButton m_btnDele;
    public UIButton m_btnReturn;
    public UIButton m_btnGift;

    public UIRadioBtn m_tab;

    public UIPicture[] m_jobIcon = new UIPicture[5];

    public TextMesh m_name;
    public TextMesh m_lv;
    public TextMesh m_heartLev;

    public UIProgressBar m_heartBar;
    public TextMesh m_barText;

    public TextMesh m_attack;
    public TextMesh m_Life;
    public Transform m_roleP;

    public ChatFrame m_chatPre;
    private ChatFrame m_chatInfo;

    private UIPicture m_job;
    public Transform m_jobP;

    public TextMesh m_jobName;

    public GameObject[] m_Roles = new GameObject[5];

    private int m_uID;
    private string m_nameFri;

    public SendGiftFrameInfo m_sendGiftFraInfoPre;
    private SendGiftFrameInfo m_sendGiftInfo;

    private bool m_bGived;

    private int m_relationLev;

    private bool m_bGiveMe;

    public commonBoxFriInfo m_comBoxFriInfPre;
    private commonBoxFriInfo m_comBoxFriInf;
	
	public Transform RolePos;
	public Transform jobAnchor;
	public Transform chatFrameAnchor;
    GameObject role;

    protected override void Awake()
    {
        base.Awake();
    }

	/// <summary>
	/// Shows only the preset role at index jobID - 1 and hides the others; for example, jobID 3
	/// shows m_Roles[2]. It plays that role's advance effect for the stage with isSelf cleared.
	/// </summary>
	void SetRole(int jobID, int stage)
	{
		for(int i = 0; i < m_Roles.Length; i++)
		{
			if(i == jobID - 1)
			{
				m_Roles[i].SetActive(true);
				AdvanceEffectCtrl advanceEffect = m_Roles[i].GetComponent<AdvanceEffectCtrl>();
				
				if(advanceEffect != null)
				{
					advanceEffect.isSelf = false;

					advanceEffect.ShowAdvanceEffect(stage);
				}
			}
			else
			{				
				m_Roles[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Chooses the prefab by comparing fashionID with 50001 + jobID * 1000. For jobID 2 that value
	/// is 52001, which loads Role2.0/Fashions/52001; any other fashionID loads Role2.0/MainMenu/2.
	/// The clone is parented to RolePos and then reset to unit scale and zero local position.
	/// </summary>
	void SetRole(int jobID, int stage, int fashionID)
	{
		if(fashionID == ((50001 + jobID * 1000)))
		{
			GameObject go;
			go = Resources.Load("Role2.0/Fashions/" + fashionID) as GameObject;
			role = Instantiate(go, RolePos.position, Quaternion.identity) as GameObject;
			role.transform.parent = RolePos;
		}
		else
		{
			GameObject go;
			go = Resources.Load("Role2.0/MainMenu/" + jobID) as GameObject;
			role = Instantiate(go, RolePos.position, Quaternion.identity) as GameObject;
			role.transform.parent = RolePos;
		}
		//播放阶段特效
		role.transform.localScale = new Vector3(1, 1, 1);
		role.transform.localPosition = new Vector3(0, 0, 0);
		AdvanceEffectCtrl advanceEffect = role.GetComponent<AdvanceEffectCtrl>();
		if(advanceEffect != null)
		{
			advanceEffect.isSelf = false;
			
			advanceEffect.ShowAdvanceEffect(stage);
		}
	}
	/// <summary>
	/// Maps job ids 1 to 5 onto m_jobIcon[0..4] and one text id per job. The icon is cloned only
	/// while m_job is null, so later calls change only the job name and re-anchor the existing icon
	/// under jobAnchor.
	/// </summary>
	void SetIcon(int id)
	{
		switch(id)
		{
		case 1:
			if (m_job == null)
            {
                m_job = Instantiate(m_jobIcon[0]) as UIPicture;
            }
			m_jobName.text = TextManager.Instance.GetString(978);
			break;
		case 2:
			if (m_job == null)
            {
                m_job = Instantiate(m_jobIcon[1]) as UIPicture;
            }
			m_jobName.text = TextManager.Instance.GetString(979);
			break;
		case 3:
			if (m_job == null)
            {
                m_job = Instantiate(m_jobIcon[2]) as UIPicture;
            }
			m_jobName.text = TextManager.Instance.GetString(980);
			break;
		case 4:
			if (m_job == null)
            {
                m_job = Instantiate(m_jobIcon[3]) as UIPicture;
            }
			m_jobName.text = TextManager.Instance.GetString(981);
			break;
		case 5:
			if (m_job == null)
            {
                m_job = Instantiate(m_jobIcon[4]) as UIPicture;
            }
			m_jobName.text = TextManager.Instance.GetString(982);
			break;
		}
		
		m_job.transform.parent = jobAnchor;
		m_job.transform.localPosition = new Vector3(0, 0, 0);
		m_job.transform.localScale = new Vector3(1, 1, 1);
	}
	
	//获取当前等阶的爱心值
    private int SetHeartbyCurrLev(int lev)
    {
        int a = 0;
        // Returns the value field of the relation stage template for this level. The byte cast
        // keeps only the low eight bits of lev.
        a = (int)DataManager.GetRelationStageTplt((byte)lev).value;
        return a;
    }

    public void SetData(MyFriendInfo info)
    {
        SetIcon(info.m_jobID);
		SetRole(info.m_jobID, info.m_stage, info.m_unFashionID);
        m_uID = info.m_uID;
        m_nameFri = info.m_nameSZ;
        m_bGived = info.m_bGiftGived;
        m_name.text = info.m_nameSZ;
        m_lv.text = info.m_level.ToString();
        m_heartLev.text = info.m_heartLevel.ToString();
        // The fill ratio is the heart count divided by the current level's value; 30 hearts
        // against 120 gives 0.25 and the label "30/120". Because this is float division, a value
        // of zero yields infinity or NaN instead of throwing.
        m_heartBar.Value = (float)info.m_heartCount / (float)SetHeartbyCurrLev(info.m_heartLevel);
        m_barText.text = info.m_heartCount.ToString() + "/" + SetHeartbyCurrLev(info.m_heartLevel);
        m_attack.text = info.m_att.ToString();
        m_Life.text = info.m_life.ToString();
        m_relationLev = info.m_heartLevel;
        m_bGiveMe = info.m_bGiveMe;
    }
    // Use this for initialization
    protected override void Start()
    {
        base.Start();
        m_tab.Value = true;
        // Each chat click clones a new ChatFrame as a child of this page at the chat anchor's
        // local position, passing the cached name and id.
        m_btnChat.SetValueChangedDelegate((go) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            m_chatInfo = Instantiate(m_chatPre) as ChatFrame;
            m_chatInfo.transform.parent = transform;
            m_chatInfo.transform.localPosition = chatFrameAnchor.localPosition;

            m_chatInfo.SetData(m_nameFri, m_uID);

        });
        
		m_btnReturn.SetValueChangedDelegate((go) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
			// Closes this page through the ShowBoxActions component on the same GameObject.
			gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
        });
  
        
        // The gift frame opens at the same anchor and receives the gift flags and heart level
        // cached by SetData.
        m_btnGift.SetValueChangedDelegate((go) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            m_sendGiftInfo = Instantiate(m_sendGiftFraInfoPre) as SendGiftFrameInfo;
            m_sendGiftInfo.transform.parent = transform;
            m_sendGiftInfo.transform.localPosition = chatFrameAnchor.localPosition;
            m_sendGiftInfo.SetData(m_nameFri, m_uID, m_bGived, m_bGiveMe, m_relationLev);
        });

        // The confirm box receives the friend id as uint and a back-reference to this page through
        // m_FriendInfo.
        m_btnDele.SetValueChangedDelegate((go) =>
        {
           MusicCtrl1.Instance.PlayButtonSound();
            m_comBoxFriInf = Instantiate(m_comBoxFriInfPre) as commonBoxFriInfo;
            m_comBoxFriInf.transform.parent = transform;
            m_comBoxFriInf.transform.localPosition = new Vector3(-270, 100, 0);

            m_comBoxFriInf.SetData((uint)m_uID);
            m_comBoxFriInf.m_FriendInfo = this;
        });
    }

    // Update is called once per frame
    protected override void Update()
    {
        base.Update();
    }
}
