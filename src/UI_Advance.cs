/*
 * Drives the advance and job-change page. Two radio buttons swap an AdvancePre or a TransJobPre
 * panel under m_bg2, and each panel gets a reference to this page. The page shows the job icon,
 * job name, role model and one marker per reached stage, all read from PlayerDataCtrl. Delayed
 * effect steps use InvokeRepeating and cancel themselves after their first call, so each runs
 * once.
 */
using UnityEngine;
using Debuger;

public class UI_Advance : MWGUIPageMobile
{
	public UIRadioBtn m_Advance;
	public UIRadioBtn m_TransJob;
	public TextMesh m_jobName;

	private UIPicture m_job;
	public UIPicture[] m_jobIcon = new UIPicture[5];

	public UIPicture[] m_stage = new UIPicture[10];
	public UIPicture m_stage1P;
	public UIPicture m_stage2P;
	public FastBuy m_fastBuyP;
	private FastBuy m_fastBuy;

	private GameObject m_currPre;
	public AdvancePre m_advancePre;
	private AdvancePre m_advanceP;

	public TransJobPre m_transJobPre;
	private TransJobPre m_transJobP;

	public Transform m_bg2;
	public Transform m_jobP;
	public Transform m_roleP;
	public Transform m_stageP;

	private int m_curJob;
	private int m_curStage;
	private int m_curLv;

	public Transform rolePos;
	public string rolesPath;
	public GameObject m_EffObj;
	public GameObject m_Eff2Obj;
	private GameObject m_eff2;
	public Transform m_Eff2;
	public GameObject m_noClick;

	public Transform advancePreAnchor;

	private GameObject role;
	protected override void Awake()
	{
		base.Awake();
		m_jobName.text = string.Empty;
		m_EffObj.SetActive(false);
	}
	public void SetBtnNoClick(bool bClick)
	{
		if(bClick)
			m_noClick.SetActive(false);
		else
			m_noClick.SetActive(true);
	}
	private void SetRole(int jobID, int stage,bool useFashion)
	{
		if(role != null)
			Destroy(role);
		// The fashion model is used only when allowed and the equipped fashion equals 50001 + job
		// * 1000 (job 2 needs 52001); otherwise rolesPath + jobID is loaded. The previous model is
		// destroyed first, so only one stays under rolePos.
		if(PlayerDataCtrl.Instance.curFashion == 50001+PlayerDataCtrl.Instance.m_byJob*1000 && useFashion)
		{
			
			GameObject fashion = Resources.Load("Role2.0/Fashions/"+PlayerDataCtrl.Instance.curFashion) as GameObject;
			
			role = Instantiate(fashion, rolePos.position, Quaternion.identity) as GameObject;
			
			role.transform.parent = rolePos;
		}
		else{
			GameObject roleTeam = Resources.Load(rolesPath + jobID) as GameObject;
			
			role = Instantiate(roleTeam, rolePos.position, Quaternion.identity) as GameObject;
			
			role.transform.parent = rolePos;
		}
	}
	public void SetAdvanceEffect()
	{
		m_EffObj.SetActive(true);
		if(m_eff2 != null)
			Destroy(m_eff2);
		m_eff2 = Instantiate(m_Eff2Obj, m_Eff2.position, Quaternion.identity) as GameObject;
		m_eff2.transform.parent = m_Eff2.transform;
		m_eff2.transform.localScale = new Vector3(3,3,1);
		// The first call comes after 0.6 s; SetAdvaEff cancels its own repeat, so it runs once.
		InvokeRepeating("SetAdvaEff", 0.6f, 1);
	}
	void SetAdvaEff()
	{
		if (IsInvoking("SetAdvaEff"))
		{			
			m_curJob = PlayerDataCtrl.Instance.m_byJob;
			m_curStage = PlayerDataCtrl.Instance.m_byStage;
			m_curLv = PlayerDataCtrl.Instance.m_unLevel;
			
			SetIcon(m_curJob);
			// Above stage 6 only the icon is refreshed; the model, stage markers and advance panel
			// keep their previous state.
			if(m_curStage <= 6)
			{
				SetRole(m_curJob, m_curStage, true);
				
				Init(m_curStage);
				// m_advanceP is the panel created the last time the advance tab was selected.
				m_advanceP.SetData(m_curStage,m_curJob,m_curLv);
			}
			m_EffObj.SetActive(false);
			CancelInvoke("SetAdvaEff");
		}
	}
	void SecondEff()
	{
		if (IsInvoking("SecondEff"))
		{			
			if(m_eff2 != null)
				Destroy(m_eff2);
			m_eff2 = Instantiate(m_Eff2Obj, m_Eff2.position, Quaternion.identity) as GameObject;
			m_eff2.transform.parent = m_Eff2.transform;
			m_eff2.transform.localScale = new Vector3(3,3,1);
			CancelInvoke("SecondEff");
			m_EffObj.SetActive(false);
		}
	}
	void SetEffRole()
	{
		MusicCtrl1.Instance.AdvancePlaySound();
		if (IsInvoking("SetEffRole"))
		{
			if(m_transJobP!=null)
			{
				// Flags set by the job-change panel choose the view: m_bOver shows the job last
				// selected there without fashion, and m_bCancel restores the current job with
				// fashion. Each flag is reset after use.
				if(m_transJobP.m_bOver)
				{
					SetView(m_transJobP.m_lastSel,false);
					m_transJobP.m_bOver = false;
				}
				if(m_transJobP.m_bCancel)
				{
					SetView(m_curJob,true);
					m_transJobP.m_bCancel=false;
				}
			}
			CancelInvoke("SetEffRole");
		}
	}
	public void SetTransEffect(bool bFirst)
	{
		if(bFirst)
		{
			m_EffObj.SetActive(true);
			// On the first pass, SecondEff replaces the second effect at 2 s and SetEffRole
			// updates the view at 2.6 s. Later passes create the effect at once and update the
			// view after 0.6 s.
			InvokeRepeating("SecondEff", 2, 2);
			InvokeRepeating("SetEffRole", 2.6f, 1);
		}
		else{
			if(m_eff2 != null)
				Destroy(m_eff2);
			m_eff2 = Instantiate(m_Eff2Obj, m_Eff2.position, Quaternion.identity) as GameObject;
			m_eff2.transform.parent = m_Eff2.transform;
			m_eff2.transform.localScale = new Vector3(3,3,1);
			InvokeRepeating("SetEffRole", 0.6f, 1);
		}
	}
	protected override void Start()
	{
		base.Start();

		SetBtnNoClick(true);
		m_curJob = PlayerDataCtrl.Instance.m_byJob;
		m_curStage = PlayerDataCtrl.Instance.m_byStage;
		m_curLv = PlayerDataCtrl.Instance.m_unLevel;

		Init(m_curStage);
		
		SetView(m_curJob,true);
	
		m_Advance.SetValueChangedDelegate(delegate(IUIObject io)
		                                  {
			if (m_Advance.Value)
			{
				// Only one panel exists at a time: the current one is destroyed before the new one
				// is placed at advancePreAnchor under m_bg2.
				if (m_currPre != null)
					Destroy(m_currPre);
				
				m_advanceP = Instantiate(m_advancePre) as AdvancePre;
				m_advanceP.transform.parent = m_bg2;
				m_advanceP.transform.position = advancePreAnchor.position;
				m_currPre = m_advanceP.gameObject;
				m_advanceP.SetData(PlayerDataCtrl.Instance.m_byStage, PlayerDataCtrl.Instance.m_byJob, PlayerDataCtrl.Instance.m_unLevel);
				SetView(PlayerDataCtrl.Instance.m_byJob,true);
				m_advanceP.m_advance = this;
			}
		});

		m_TransJob.SetValueChangedDelegate(delegate(IUIObject io)
		                                   {
			if (m_TransJob.Value)
			{
				if (m_currPre != null)
					Destroy(m_currPre);
				m_transJobP = Instantiate(m_transJobPre) as TransJobPre;
				m_transJobP.transform.parent = m_bg2;
				m_transJobP.transform.position = advancePreAnchor.position;
				m_currPre = m_transJobP.gameObject;
				m_transJobP.SetData(PlayerDataCtrl.Instance.m_byJob, PlayerDataCtrl.Instance.m_unLevel,PlayerDataCtrl.Instance.m_byStage);
				SetView(PlayerDataCtrl.Instance.m_byJob,false);
				m_transJobP.m_advance = this;
				// Rebuilds the model without fashion from the cached job and stage, replacing the
				// one SetView just built.
				SetRole(m_curJob, m_curStage,false);
			}
		});
		
		// The advance tab is selected only after both delegates are registered.
		m_Advance.Value = true;
	
	}
	
	void Init(int curStage)
	{
		for (int i = 0; i < m_stage.Length; i++)
		{
			// Shows marker i only when i < curStage, so stage 3 shows markers 0 to 2 and hides the
			// rest.
			if (i < curStage)
				m_stage[i].gameObject.SetActive(true);
			else
				m_stage[i].gameObject.SetActive(false);
		}
	}
	void SetIcon(int id)
	{
		if(m_job != null)
			Destroy(m_job.gameObject);
		
		// Jobs 1 to 5 map to m_jobIcon entries 0 to 4 and set the matching job name.
		switch(id)
		{
		case 1:
			m_job = Instantiate(m_jobIcon[0]) as UIPicture;
			m_jobName.text = "骑士";
			break;
		case 2:
			m_job = Instantiate(m_jobIcon[1]) as UIPicture;
			m_jobName.text = "狂战士";
			break;
		case 3:
			m_job = Instantiate(m_jobIcon[2]) as UIPicture;
			m_jobName.text = "弓箭手";
			break;
		case 4:
			m_job = Instantiate(m_jobIcon[3]) as UIPicture;
			m_jobName.text = "法师";
			break;
		case 5:
			m_job = Instantiate(m_jobIcon[4]) as UIPicture;
			m_jobName.text = "刺客";
			break;
		default:
			break;
		}
		m_job.transform.parent = m_jobP;
		m_job.transform.position = m_jobP.position;
	}
	public void SetView(int job,bool showFashion)
	{
		SetIcon(job);
		// Uses the cached m_curStage, not a stage read for the given job.
		SetRole(job, m_curStage,showFashion);
	}
	public void SetAdvaneToState()
	{
		m_curJob = PlayerDataCtrl.Instance.m_byJob;
		// Unlike SetView, this reads the stage straight from PlayerDataCtrl and leaves the icon
		// unchanged.
		SetRole(m_curJob, PlayerDataCtrl.Instance.m_byStage,true);
	}
	void Update()
	{
		// Keeps m_curJob in step with the player every frame; m_curStage and m_curLv are refreshed
		// only in Start and SetAdvaEff.
		if(m_curJob!=PlayerDataCtrl.Instance.m_byJob)
		{
			m_curJob = PlayerDataCtrl.Instance.m_byJob;
		}
	}
	protected override void OnDestroy()
	{
		base.OnDestroy();
	}
}
