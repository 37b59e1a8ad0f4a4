/*
 * One list entry for a plunder target. SetData fills in the name, level, award gold and race
 * icons, or shows a notice when there is no target. The plunder button opens a ResultLook page for
 * the stored target if the player has free plunders left, and a CountAdd page otherwise. Either
 * page is placed beside this entry under the same parent. The return button closes the entry and
 * asks the server for plunder info again.
 */
using System;
using UnityEngine;

public class SerItem_Plunder : MWGUIPageMobile
{
	[SerializeField, HideInInspector]
	public UIButton m_btnPlunder;

	[SerializeField, HideInInspector]
	public TextMesh m_name;

	[SerializeField, HideInInspector]
	public TextMesh m_lv;

	[SerializeField, HideInInspector]
	public TextMesh m_glod;

	[SerializeField, HideInInspector]
	public TextMesh m_text2;

	private UIPicture m_job;

	private int m_uID;

	[SerializeField, HideInInspector]
	public Transform m_jobP;

	[SerializeField, HideInInspector]
	public Transform m_headP;

	[HideInInspector, SerializeField]
	public UIButton m_btnReturn;

	/// <summary>
	/// Indexed by race minus one, so races 1 to 5 use slots 0 to 4; the same holds for m_jobIcon.
	/// </summary>
	[SerializeField]
	public UIPicture[] m_headIcon = new UIPicture[5];

	[SerializeField]
	public UIPicture[] m_jobIcon = new UIPicture[5];

	private UIPicture m_head;

	[SerializeField, HideInInspector]
	public CountAdd m_countAddP;

	private CountAdd m_countAdd;

	[SerializeField, HideInInspector]
	public ResultLook m_resultLookP;

	private ResultLook m_resultLook;

	[SerializeField, HideInInspector]
	public Transform m_bgTran;

	private SPlunderPlayerInfo m_info;

	protected override void Start()
	{
		base.Start();
		this.m_btnPlunder.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			if (PlayerDataCtrl.Instance.m_unFreePlunderCount > 0)
			{
				// Parenting to this entry's parent makes the new page a sibling of the entry,
				// placed at a fixed local position with z -1050.
				this.m_resultLook = (UnityEngine.Object.Instantiate(this.m_resultLookP) as ResultLook);
				this.m_resultLook.transform.parent = base.transform.parent;
				this.m_resultLook.transform.localPosition = new Vector3(5f, 20f, -1050f);
				// Hands the stored info to the page, so SetData must have run on this entry for
				// the page to show a real target.
				this.m_resultLook.SetData(this.m_info);
			}
			else
			{
				this.m_countAdd = (UnityEngine.Object.Instantiate(this.m_countAddP) as CountAdd);
				this.m_countAdd.transform.parent = base.transform.parent;
				this.m_countAdd.transform.localPosition = new Vector3(10f, 13f, -1050f);
			}
		});
		this.m_btnReturn.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			this.Close();
			CMsg_CTG_PlunderInfoReq message = new CMsg_CTG_PlunderInfoReq();
			NetworkMaster.Instance.SendMsg(message);
		});
	}

	private void SetIcon(int id)
	{
		// Each race case creates an icon only if none exists yet. Once created, icons are kept,
		// and a later call with another race only re-parents the existing ones. A race outside 1
		// to 5 creates nothing.
		switch (id)
		{
		case 1:
			if (this.m_job == null)
			{
				this.m_job = (UnityEngine.Object.Instantiate(this.m_jobIcon[0]) as UIPicture);
			}
			if (this.m_head == null)
			{
				this.m_head = (UnityEngine.Object.Instantiate(this.m_headIcon[0]) as UIPicture);
			}
			break;
		case 2:
			if (this.m_job == null)
			{
				this.m_job = (UnityEngine.Object.Instantiate(this.m_jobIcon[1]) as UIPicture);
			}
			if (this.m_head == null)
			{
				this.m_head = (UnityEngine.Object.Instantiate(this.m_headIcon[1]) as UIPicture);
			}
			break;
		case 3:
			if (this.m_job == null)
			{
				this.m_job = (UnityEngine.Object.Instantiate(this.m_jobIcon[2]) as UIPicture);
			}
			if (this.m_head == null)
			{
				this.m_head = (UnityEngine.Object.Instantiate(this.m_headIcon[2]) as UIPicture);
			}
			break;
		case 4:
			if (this.m_job == null)
			{
				this.m_job = (UnityEngine.Object.Instantiate(this.m_jobIcon[3]) as UIPicture);
			}
			if (this.m_head == null)
			{
				this.m_head = (UnityEngine.Object.Instantiate(this.m_headIcon[3]) as UIPicture);
			}
			break;
		case 5:
			if (this.m_job == null)
			{
				this.m_job = (UnityEngine.Object.Instantiate(this.m_jobIcon[4]) as UIPicture);
			}
			if (this.m_head == null)
			{
				this.m_head = (UnityEngine.Object.Instantiate(this.m_headIcon[4]) as UIPicture);
			}
			break;
		}
		if (this.m_job != null)
		{
			this.m_job.transform.parent = this.m_jobP;
			this.m_job.transform.localPosition = new Vector3(0f, 0f, -1f);
		}
		if (this.m_head != null)
		{
			this.m_head.transform.parent = this.m_headP;
			this.m_head.transform.localPosition = new Vector3(0f, 0f, -1f);
			this.m_head.gameObject.layer = LayerMask.NameToLayer("Default");
		}
	}

	public void SetData(SPlunderPlayerInfo info, bool bNull)
	{
		this.m_info = info;
		this.m_text2.text = string.Empty;
		// With no target, the background moves to x 2000 instead of its usual (-76, 155) spot and
		// global text 508 is shown; the stored info is still replaced.
		if (bNull)
		{
			this.m_bgTran.localPosition = new Vector3(2000f, 0f, -1f);
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(508), true);
		}
		else
		{
			this.m_bgTran.localPosition = new Vector3(-76f, 155f, -1f);
			this.m_text2.text = string.Empty;
			this.m_uID = (int)info.m_unRoleID;
			// Race drives both icons through SetIcon; level and award gold are shown as plain
			// numbers.
			this.SetIcon((int)info.m_byRace);
			this.m_name.text = info.m_szPlayerName;
			this.m_lv.text = info.m_unRoleLevel.ToString();
			this.m_glod.text = info.m_unAwardGold.ToString();
		}
	}

	protected override void Update()
	{
		base.Update();
	}
}
