using UnityEngine;

/// <summary>
/// Plunder page: the players that may be plundered (PlunderInfo), one found by name (FindPlunder)
/// and those who plundered this role (EnemyPlunder), each shown as a row of the list; the rows
/// open the plunder itself (ResultLook) or the war token box (CountAdd). A list with nobody in it
/// still gets one row, which tells so.
/// </summary>
public class UI_Plunder : MWGUIPageMobile
{
	public UIRadioBtn m_tabPlunder;

	public UIRadioBtn m_tabEnemy;

	public UIButton m_btnFind;

	public TextShower m_inputName;

	public UIScrollList m_list;

	public GameObject m_itemPlunder;

	public GameObject m_itemPlunderEnemy;

	protected override void Awake()
	{
		base.Awake();
		this.m_inputName.textMesh.text = string.Empty;
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_PlunderInfoRelt>(this.CMsg_GTC_PlunderInfoReltCallBack);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_FindPlunderRelt>(this.CMsg_GTC_FindPlunderReltCallBack);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EnemyPlunderRelt>(this.CMsg_GTC_EnemyPlunderReltCallBack);
	}

	private void CMsg_GTC_PlunderInfoReltCallBack(string peerID, CMsg_GTC_PlunderInfoRelt message)
	{
		this.SetList(this.m_itemPlunder, message.m_SPlunderPlayerInfos);
	}

	private void CMsg_GTC_FindPlunderReltCallBack(string peerID, CMsg_GTC_FindPlunderRelt message)
	{
		this.SetList(this.m_tabEnemy.Value ? this.m_itemPlunderEnemy : this.m_itemPlunder, new SPlunderPlayerInfo[] { message.m_sPlayer });
	}

	private void CMsg_GTC_EnemyPlunderReltCallBack(string peerID, CMsg_GTC_EnemyPlunderRelt message)
	{
		this.SetList(this.m_itemPlunderEnemy, message.m_SPlunderPlayerInfos);
	}

	/// <summary>
	/// One row of the given kind for each player; a player with role ID 0 is nobody.
	/// </summary>
	private void SetList(GameObject item, SPlunderPlayerInfo[] infos)
	{
		this.m_list.ClearList(true);
		for (int i = 0; i < Mathf.Max(1, infos.Length); i++)
		{
			bool bNull = i >= infos.Length || infos[i].m_unRoleID == 0u;
			SPlunderPlayerInfo info = bNull ? default(SPlunderPlayerInfo) : infos[i];
			GameObject row = (this.m_list.CreateItem(item, i) as UIListItem).gameObject;
			if (row.GetComponent<SerItem_Plunder>() != null)
			{
				row.GetComponent<SerItem_Plunder>().SetData(info, bNull);
			}
			else
			{
				row.GetComponent<SerItem_PlunderEnemy>().SetData(info, bNull);
			}
		}
	}

	protected override void Start()
	{
		base.Start();
		// Only the tab being switched on asks; radio buttons also fire when they switch off.
		this.m_tabPlunder.SetValueChangedDelegate(delegate(IUIObject io)
		{
			if (this.m_tabPlunder.Value)
			{
				NetworkMaster.Instance.SendMsg(new CMsg_CTG_PlunderInfoReq());
			}
		});
		this.m_tabEnemy.SetValueChangedDelegate(delegate(IUIObject io)
		{
			if (this.m_tabEnemy.Value)
			{
				NetworkMaster.Instance.SendMsg(new CMsg_CTG_EnemyPlunderReq());
			}
		});
		this.m_btnFind.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			// Type 1 looks among the players that may be plundered, 2 among the enemies.
			CMsg_CTG_FindPlunderReq message = new CMsg_CTG_FindPlunderReq();
			message.m_uType = (byte)(this.m_tabEnemy.Value ? 2 : 1);
			message.m_szRoleName = this.m_inputName.textMesh.text;
			NetworkMaster.Instance.SendMsg(message);
		});
		this.m_tabPlunder.Value = true;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_PlunderInfoRelt>(this.CMsg_GTC_PlunderInfoReltCallBack);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_FindPlunderRelt>(this.CMsg_GTC_FindPlunderReltCallBack);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EnemyPlunderRelt>(this.CMsg_GTC_EnemyPlunderReltCallBack);
	}
}
