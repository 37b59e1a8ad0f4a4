/*
 * Shows another player's profile inside a box. SetData picks the job icon and job name, spawns the
 * character model with its advancement effect, and fills in the name, level, attack and life text.
 * If a helpAttBox is passed, its description is hidden. The return button shows that description
 * again, along with a parent plunderBox's title and description, and then closes through
 * ShowBoxActions.
 */
using UnityEngine;
using Debuger;
public class CheckInfo : MWGUIPageMobile
{
	public UIButton m_btnReturn;

	public UIPicture[] m_jobIcon = new UIPicture[5];
	public TextMesh m_name;
	public TextMesh m_lv;
	public TextMesh m_attack;
	public TextMesh m_Life;
	UIPicture m_job;
	public Transform m_jobP;
	public TextMesh m_jobName;
	
	int m_uID;

	/// <summary>
	/// One prebuilt role object per job. Only the two-argument SetRole uses them: it activates
	/// index jobID-1 and deactivates the rest.
	/// </summary>
	public GameObject[] m_Roles = new GameObject[5];
	public Transform RolePos;
	public Transform jobAnchor;
	/// <summary>
	/// Model spawned by the three-argument SetRole; each call overwrites this field.
	/// </summary>
	GameObject role;


	protected override void Awake ()
	{
		base.Awake ();
	}
	/// <summary>
	/// jobID代表职业
	/// </summary>
	/// <param name="jobID">贞战术射魔刺</param>
	private void SetRole(int jobID, int stage)
	{
		for (int i=0; i<m_Roles.Length; i++) {
			if(i==jobID-1)
			{
				m_Roles[i].SetActive(true);
				
				AdvanceEffectCtrl otherAdvanceEffect = m_Roles[i].GetComponent<AdvanceEffectCtrl>();
				if(otherAdvanceEffect != null)
				{
					otherAdvanceEffect.isSelf = false;
					otherAdvanceEffect.ShowAdvanceEffect(stage);
				}
			}else{
				m_Roles[i].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Loads the model from Resources. When fashionID equals 50001 + jobID*1000 (jobID 2 gives
	/// 52001), the fashion prefab named by fashionID is used; otherwise it is the main-menu prefab
	/// named by jobID. The model is parented to RolePos with zero local position and unit scale.
	/// </summary>
	private void SetRole(int jobID,int stage,int fashionID)
	{
		Debuger.Deb.Log("jobID"+jobID+":stage" +stage+":fashionID" +fashionID);
		if(fashionID == 50001+jobID*1000)
		{
			Debuger.Deb.Log("enter");
			GameObject rolePre = Resources.Load("Role2.0/Fashions/" + fashionID) as GameObject;
			role = Instantiate(rolePre,RolePos.position, Quaternion.identity) as GameObject;
			role.transform.parent=RolePos;
			role.transform.localPosition=new Vector3(0,0,0);
			role.transform.localScale=new Vector3(1,1,1);
		}
		else{
			GameObject rolePre = Resources.Load("Role2.0/MainMenu/" + jobID) as GameObject;
			role = Instantiate(rolePre,RolePos.position, Quaternion.identity) as GameObject;
			role.transform.parent=RolePos;
			role.transform.localPosition=new Vector3(0,0,0);
			role.transform.localScale=new Vector3(1,1,1);
		}
		
		// If the model has an effect controller, isSelf is set to false before the effect for this
		// stage is shown.
		AdvanceEffectCtrl otherAdvanceEffect = role.GetComponent<AdvanceEffectCtrl>();
		if(otherAdvanceEffect != null)
		{
			otherAdvanceEffect.isSelf = false;
			otherAdvanceEffect.ShowAdvanceEffect(stage);
		}
	}

	/// <summary>
	/// IDs 1 to 5 choose icon prefab id-1 and a job name. Only the first call instantiates an icon;
	/// later calls keep that icon and change only the name text.
	/// </summary>
	private void SetIcon(int id)
	{
		switch(id)
		{
		case 1:
			if(m_job == null)
			{
				m_job = Instantiate(m_jobIcon[0]) as UIPicture;
			}
			m_jobName.text = "骑士";
			break;
		case 2:
			if(m_job == null)
			{
				m_job = Instantiate(m_jobIcon[1]) as UIPicture;
			}
			m_jobName.text = "狂战士";
			break;
		case 3:
			if(m_job == null)
			{
				m_job = Instantiate(m_jobIcon[2]) as UIPicture;
			}
			m_jobName.text = "弓箭手";
			break;
		case 4:
			if(m_job == null)
			{
				m_job = Instantiate(m_jobIcon[3]) as UIPicture;
			}
			m_jobName.text = "法师";
			break;
		case 5:
			if(m_job == null)
			{
				m_job = Instantiate(m_jobIcon[4]) as UIPicture;
			}
			m_jobName.text = "刺客";
			break;
		}
		// On every call the icon is re-parented under m_jobP, at jobAnchor's local position.
		m_job.transform.parent = m_jobP;
		m_job.transform.localPosition = jobAnchor.localPosition;
		m_job.transform.localScale = new Vector3(1,1,1);
	}


	public void SetData(SEnemyInfo info, helpAttBox hb)
	{
		SetIcon((int)info.m_unRace);
		// SetData uses the three-argument overload, so the m_Roles objects are not touched here.
		SetRole((int)info.m_unRace,(int)info.m_ubStage,(int)info.m_unFashionID);
		m_uID = (int)info.m_unRoleID;
		m_name.text = info.m_szName;
		m_lv.text = info.m_ubLevel.ToString();
		m_attack.text = info.m_unAttack.ToString();
		m_Life.text = info.m_unBlood.ToString();
		if(hb != null)
		{
			hb.m_des.gameObject.SetActive(false);
		}
	}

	protected override void Start ()
	{
		base.Start ();

		m_btnReturn.SetValueChangedDelegate((IUIObject io) =>
		  {
			MusicCtrl1.Instance.PlayButtonSound();
			// Either parent component may be present; each one found gets the parts SetData or its
			// own owner hid shown again.
			plunderBox p = transform.parent.GetComponent<plunderBox>();
			if(p != null)
			{
				p.windowTitle.SetActive(true);
				p.m_des.gameObject.SetActive(true);
			}

			helpAttBox hp = transform.parent.GetComponent<helpAttBox>();
			if(hp != null)
			{
				hp.m_des.gameObject.SetActive(true);
			}
			gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
		  }
		);
	}

	protected override void Update ()
	{
		base.Update ();
	}
}
