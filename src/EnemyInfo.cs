/*
 * Shows a player detail page with job icon, job name, role model, name, level, attack and life.
 * Each SetData overload fills these fields from one of three info types through SetIcon and the
 * three-argument SetRole. Return closes the page and, when the page sits on a battle result panel,
 * shows that panel's hidden parts again. Delete opens a confirmation box that holds a reference
 * back to this page.
 */
using System;
using UnityEngine;

public class EnemyInfo : MWGUIPageMobile 
{
	public UIButton m_btnDele;
	public UIButton m_btnReturn;
	public UIPicture[] m_jobIcon = new UIPicture[5];
	public UIRadioBtn m_tab;
	public TextMesh m_name;
	public TextMesh m_lv;
	public TextMesh m_attack;
	public TextMesh m_Life;
	public GameObject[] m_Roles = new GameObject[5];
	private UIPicture m_job;
	public Transform m_jobP;
	public TextMesh m_jobName;
	/// <summary>
	/// Only the MyEnemyInfo overload of SetData sets this, and the Delete box receives it.
	/// </summary>
	private int m_uID;
	public commonBoxEneInfo m_comBoxEneInfPre;
	private commonBoxEneInfo m_comBoxEneInf;

	public Transform RolePos;

	//玩家信息界面专用
	public GameObject tabPage;
	public GameObject playerInfoTab;
	public Transform jobAnchor;

	//角色
	private GameObject role;

	public Transform DelFrameAnchor;
	
	protected override void Awake()
	{
		base.Awake();
	}

	//玩家信息界面专用
	public void DisplayStrangerInfo()
	{
		// Hides the tab and the Delete button and shows the player info tab instead.
		m_tab.gameObject.SetActive(false);
		playerInfoTab.SetActive(true);
		m_btnDele.gameObject.SetActive(false);
	}

	private void SetRole(int jobID, int stage)
	{
		// jobID is 1-based. Job 1 turns on m_Roles[0], and every other model is turned off.
		for (int i = 0; i < m_Roles.Length; i++)
		{
			if (i == jobID - 1)
			{
				m_Roles[i].SetActive(true);

				AdvanceEffectCtrl advanceEffect = m_Roles[i].GetComponent<AdvanceEffectCtrl>();

				if (advanceEffect != null)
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

	private void SetRole(int jobID, int stage, int fashionID)
	{
		Debuger.Deb.Log("jobID" + jobID + ":stage" + stage + ":fashionID" + fashionID);
		// A fashion ID equal to 50001 + jobID × 1000 loads a fashion model. For example, job 2
		// with fashion 52001 loads "Role2.0/Fashions/52001". Any other value loads
		// "Role2.0/MainMenu/2".
		if (fashionID == 50001 + jobID * 1000)
		{
			Debuger.Deb.Log("enter");
			GameObject rolePrefab = Resources.Load("Role2.0/Fashions/" + fashionID) as GameObject;
			role = Instantiate(rolePrefab, this.RolePos.position, Quaternion.identity) as GameObject;
			// The model is re-parented under RolePos with scale and position reset, so it sits
			// exactly at the anchor.
			role.transform.parent = this.RolePos;
			role.transform.localScale = Vector3.one;
			role.transform.localPosition = Vector3.zero;
		}
		else
		{
			GameObject rolePrefab = Resources.Load("Role2.0/MainMenu" + "/" + jobID) as GameObject;
			role = Instantiate(rolePrefab, this.RolePos.position, Quaternion.identity) as GameObject;
			role.transform.parent = this.RolePos;
			role.transform.localScale = Vector3.one;
			role.transform.localPosition = Vector3.zero;
		}

		// The advance effect is shown for the given stage, and isSelf is set to false.
		AdvanceEffectCtrl advanceEffect = role.GetComponent<AdvanceEffectCtrl>();
		
		if (advanceEffect != null)
		{
			advanceEffect.isSelf = false;
			advanceEffect.ShowAdvanceEffect(stage);
		}
	}

	private void SetIcon(int id)
	{
		// IDs 1 to 5 select m_jobIcon[id - 1] and the matching job name text. The icon is created
		// only if none exists yet, so later calls update the name but keep the first icon.
		switch (id)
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
			
		default:
			break;
		}

		// The icon is re-parented under jobAnchor with position and scale reset on every call.
		m_job.transform.parent = jobAnchor;
		m_job.transform.localPosition = Vector3.zero;
		m_job.transform.localScale = Vector3.one;
	}
	
	public void SetData(MyEnemyInfo info)
	{

		SetIcon(info.m_jobID);
		SetRole(info.m_jobID, info.m_stage, info.m_unFashionID);
		// Stores the ID that the Delete button passes on.
		m_uID = info.m_uID;
		m_name.text = info.m_nameSZ;
		m_lv.text = info.m_level.ToString();
		m_attack.text = info.m_att.ToString();
		m_Life.text = info.m_life.ToString();
	}

	/// <summary>
	/// This overload and the next leave m_uID unchanged.
	/// </summary>
	public void SetData(SFriendInfo info)
	{
		SetIcon(info.m_unRace);
		SetRole((int)info.m_unRace, (int)info.m_ubStage, (int)info.m_unFashionID);
		m_name.text = info.m_szName;
		m_lv.text = info.m_ubLevel.ToString();
		m_attack.text = info.m_unAttack.ToString();
		m_Life.text = info.m_unBlood.ToString();
	}
	
	public void SetData(SEnemyInfo info)
	{
		SetIcon(info.m_unRace);
		SetRole((int)info.m_unRace, (int)info.m_ubStage, (int)info.m_unFashionID);
		m_name.text = info.m_szName;
		m_lv.text = info.m_ubLevel.ToString();
		m_attack.text = info.m_unAttack.ToString();
		m_Life.text = info.m_unBlood.ToString();
	}
	
	protected override void Start()
	{
		base.Start();
		m_tab.Value = true;
		
		m_btnReturn.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();

			// Closing over a win or lose result panel shows that panel's advice text and equipment
			// area again. The win panel also shows its extra zhandouHuaFei object.
			if (((UnityEngine.Object)transform.parent).name == "PlaneLose(Clone)"
			    || ((UnityEngine.Object)transform.parent).name == "PlaneWin(Clone)")
			{
				switch (((UnityEngine.Object)transform.parent).name)
				{
					case "PlaneLose(Clone)":
					{
						LosePlaneCtrl losePlane = transform.parent.GetComponent<LosePlaneCtrl>();
						losePlane.adviceText.SetActive(true);
						losePlane.equipsCont.SetActive(true);
						break;
					}
				case "PlaneWin(Clone)":
				{
						WinPlaneCtrl winPlane = transform.parent.GetComponent<WinPlaneCtrl>();
						winPlane.adviceText.SetActive(true);
						winPlane.zhandouHuaFei.SetActive(true);
						winPlane.equipsCont.SetActive(true);
						break;
				}

				default:
					break;
				}
			}

			GetComponent<ShowBoxActions>().CloseBox(gameObject);
		});

		m_btnDele.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			// The confirmation box is a child of this page at DelFrameAnchor. It receives the
			// stored ID and a reference back to this page.
			m_comBoxEneInf = Instantiate(m_comBoxEneInfPre) as commonBoxEneInfo;
			m_comBoxEneInf.transform.parent = transform;
			m_comBoxEneInf.transform.localPosition = DelFrameAnchor.localPosition;
			m_comBoxEneInf.SetData((uint)m_uID);
			m_comBoxEneInf.m_EnemyInfo = this;
		});
	}
	
	protected override void Update()
	{
		base.Update();
	}
}
