using UnityEngine;

/// <summary>
/// Friends page: the friend list (FriendsMsgs asks for it and keeps it) and the enemy list
/// (EnemyList), one row each, listItem_Friend or listItem_Enemy with the player as
/// MyFriendInfo or MyEnemyInfo; the add button opens AddFriend over the page.
/// </summary>
public class UI_Friends : MWGUIPageMobile
{
	public UIRadioBtn m_tabFriend;

	public UIRadioBtn m_tabEnemy;

	public UIButton m_btnAdd;

	public UIScrollList m_list;

	public GameObject m_itemFriend;

	public GameObject m_itemEnemy;

	public AddFriend m_addFriendPre;

	protected override void Awake()
	{
		base.Awake();
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EnemyListRelt>(this.CMsg_GTC_EnemyListReltCallBack);
	}

	private void CMsg_GTC_EnemyListReltCallBack(string peerID, CMsg_GTC_EnemyListRelt message)
	{
		if (!this.m_tabEnemy.Value)
		{
			return;
		}
		this.m_list.ClearList(true);
		for (int i = 0; i < message.m_ubCount; i++)
		{
			SEnemyInfo e = message.m_stEnemyList[i];
			MyEnemyInfo info = new MyEnemyInfo();
			info.m_uID = (int)e.m_unRoleID;
			info.m_jobID = e.m_unRace;
			info.m_nameSZ = e.m_szName;
			info.m_level = e.m_ubLevel;
			info.m_att = (int)e.m_unAttack;
			info.m_life = (int)e.m_unBlood;
			info.m_stage = e.m_ubStage;
			info.m_unFashionID = e.m_unFashionID;
			(this.m_list.CreateItem(this.m_itemEnemy, i) as UIListItem).GetComponent<listItem_Enemy>().SetData(info);
		}
	}

	/// <summary>
	/// The friend rows, from the list FriendsMsgs keeps.
	/// </summary>
	private void SetFriends()
	{
		this.m_list.ClearList(true);
		int i = 0;
		foreach (SFriendInfo f in FriendsMsgs.Instance.GetFriendsMsg())
		{
			MyFriendInfo info = new MyFriendInfo();
			info.m_uID = (int)f.m_unRoleID;
			info.m_jobID = f.m_unRace;
			info.m_nameSZ = f.m_szName;
			info.m_level = (int)f.m_ubLevel;
			info.m_att = (int)f.m_unAttack;
			info.m_life = (int)f.m_unBlood;
			info.m_stage = f.m_ubStage;
			info.m_unFashionID = (int)f.m_unFashionID;
			info.m_heartLevel = (int)f.m_unRelationLevel;
			info.m_heartCount = (int)f.m_unRelationValue;
			info.m_bGiftGived = f.m_ubGiftGived == 1;
			info.m_bGiveMe = f.m_uSendState == 1;
			(this.m_list.CreateItem(this.m_itemFriend, i++) as UIListItem).GetComponent<listItem_Friend>().SetData(info);
		}
	}

	protected override void Start()
	{
		base.Start();
		// Only the tab being switched on asks; radio buttons also fire when they switch off.
		this.m_tabFriend.SetValueChangedDelegate(delegate(IUIObject io)
		{
			if (this.m_tabFriend.Value)
			{
				FriendsMsgs.Instance.SendCTGMsg();
			}
		});
		this.m_tabEnemy.SetValueChangedDelegate(delegate(IUIObject io)
		{
			if (this.m_tabEnemy.Value)
			{
				NetworkMaster.Instance.SendMsg(new CMsg_CTG_EnemyListReq());
			}
		});
		this.m_btnAdd.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			AddFriend page = Object.Instantiate(this.m_addFriendPre) as AddFriend;
			page.transform.parent = this.transform;
			page.transform.localPosition = new Vector3(0, 0, -1045);
		});
		this.m_tabFriend.Value = true;
	}

	protected override void Update()
	{
		base.Update();
		// FriendsMsgs marks each friend list it gets; the rows are built once for each.
		if (FriendsMsgs.Instance.isNewMsg)
		{
			FriendsMsgs.Instance.isNewMsg = false;
			if (this.m_tabFriend.Value)
			{
				this.SetFriends();
			}
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EnemyListRelt>(this.CMsg_GTC_EnemyListReltCallBack);
	}
}
