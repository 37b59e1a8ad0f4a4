/*
 * Confirmation page for plundering one target player. SetData stores the target and shows its gold
 * award, and Start shows the player's own name and a loss of ten percent of their gold. A plunder
 * click checks the target's level and then asks the server for its time. The time reply either
 * opens a protection warning box or sends the plunder request at once. A successful plunder reply
 * fills the shared BoxingDataSeting singleton with the target's role, pet and card-slot data, then
 * hands off to the fight flow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResultLook : MWGUIPageMobile
{
	[SerializeField, HideInInspector]
	public UIButton m_btnClose;

	[SerializeField, HideInInspector]
	public UIButton m_btnPlunder;

	[SerializeField, HideInInspector]
	public UIButton m_btnCancle;

	[SerializeField, HideInInspector]
	public TextMesh m_name1;

	[SerializeField, HideInInspector]
	public TextMesh m_name2;

	[SerializeField, HideInInspector]
	public TextMesh m_des1;

	[SerializeField, HideInInspector]
	public TextMesh m_des2;

	/// <summary>
	/// Target role id stored as int; the unchecked cast back to uint in RequestPlunder restores the
	/// same bits, so ids above int.MaxValue survive the round trip.
	/// </summary>
	private int m_uID;

	private SPlunderPlayerInfo m_info;

	[SerializeField, HideInInspector]
	public TitleTipsDes m_titleTipsPre;

	private TitleTipsDes m_titleTips;

	private GameObject m_gamobjectTem;

	[SerializeField, HideInInspector]
	public string planePath;

	[SerializeField, HideInInspector]
	public string protectWinName;

	[SerializeField, HideInInspector]
	public Transform ProtectWinAnchor;

	/// <summary>
	/// Last server time received, compared against the player's m_unNotBattleTime to decide whether
	/// the protection box appears.
	/// </summary>
	public uint ServerTime;

	protected override void Awake()
	{
		base.Awake();
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PlunderRelt>(this.CMsg_GTC_PlunderReltCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ServersTimeRelt>(this.CMsg_GTC_ServersTimeReltCallBack));
	}

	private void CMsg_GTC_ServersTimeReltCallBack(string peerID, CMsg_GTC_ServersTimeRelt message)
	{
		this.ServerTime = message.m_unServersTime;
		// If m_unNotBattleTime is still later than the server time, the warning box is shown and
		// the request waits for its plunder button. For example, 5000 against a server time of
		// 4000 shows the box, while 3000 sends the request at once.
		if (PlayerDataCtrl.Instance.m_unNotBattleTime > (long)((ulong)this.ServerTime))
		{
			GameObject original = Resources.Load(this.planePath + this.protectWinName) as GameObject;
			GameObject gameObject = UnityEngine.Object.Instantiate(original, original.transform.position, Quaternion.identity) as GameObject;
			PlunderProtect component = gameObject.GetComponent<PlunderProtect>();
			// The back reference lets the box's plunder button call RequestPlunder on this page.
			component.ResultLookMgr = this;
			component.text.originalWord = TextManager.Instance.GetString(928);
			component.text.isChangeLine = true;
			gameObject.transform.parent = base.transform;
			gameObject.transform.position = this.ProtectWinAnchor.position;
		}
		else
		{
			this.RequestPlunder();
		}
	}

	public void RequestPlunder()
	{
		CMsg_CTG_PlunderReq message = new CMsg_CTG_PlunderReq();
		message.m_unRoleID = (uint)this.m_uID;
		message.m_uType = 1;
		NetworkMaster.Instance.SendMsg(message);
	}

	public void StartPlunder()
	{
		// Writes into the BoxingDataSeting singleton that the later fight flow reads; enemys and
		// cardsType are appended to, not replaced.
		BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.Plunder;
		BoxingDataSeting.Instance.enemys.Add(1);
		BoxingDataSeting.Instance.enemys.Add(0);
		// The target's role fields are copied into a fresh struct; its talent fields stay at their
		// defaults unless the race matches a branch below.
		SBoxingRoleMsg sBoxingRoleMsg = default(SBoxingRoleMsg);
		sBoxingRoleMsg.m_szName = this.m_info.m_szPlayerName;
		sBoxingRoleMsg.m_unRoleID = this.m_info.m_unRoleID;
		sBoxingRoleMsg.m_ubLevel = this.m_info.m_unRoleLevel;
		sBoxingRoleMsg.m_ubStage = this.m_info.m_ubStage;
		sBoxingRoleMsg.m_unRace = (int)this.m_info.m_byRace;
		sBoxingRoleMsg.m_unAttack = this.m_info.m_unAttack;
		sBoxingRoleMsg.m_unBlood = this.m_info.m_unBlood;
		sBoxingRoleMsg.m_ubSkillOneLevel = this.m_info.m_ubSkillOneLevel;
		sBoxingRoleMsg.m_ubSkillTwoLevel = this.m_info.m_ubSkillTwoLevel;
		sBoxingRoleMsg.m_ubSkillThreeLevel = this.m_info.m_ubSkillThreeLevel;
		sBoxingRoleMsg.m_ubRaceSkillID = this.m_info.m_ubRaceSkillID;
		sBoxingRoleMsg.fashionID = (int)this.m_info.m_uFashionID;
		// Race values 1 to 5 each pick one talent field, filled with Par_1 of the rate looked up
		// from the race skill id; any other race leaves all talent fields unset.
		if (sBoxingRoleMsg.m_unRace == 1u)
		{
			sBoxingRoleMsg.talentQishiTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)sBoxingRoleMsg.m_ubRaceSkillID, true).Par_1;
		}
		else if (sBoxingRoleMsg.m_unRace == 2u)
		{
			sBoxingRoleMsg.talentKuangZhanTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)sBoxingRoleMsg.m_ubRaceSkillID, true).Par_1;
		}
		else if (sBoxingRoleMsg.m_unRace == 3u)
		{
			sBoxingRoleMsg.talentGongJianTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)sBoxingRoleMsg.m_ubRaceSkillID, true).Par_1;
		}
		else if (sBoxingRoleMsg.m_unRace == 4u)
		{
			sBoxingRoleMsg.talentFaShiTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)sBoxingRoleMsg.m_ubRaceSkillID, true).Par_1;
		}
		else if (sBoxingRoleMsg.m_unRace == 5u)
		{
			sBoxingRoleMsg.talentCikeTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)sBoxingRoleMsg.m_ubRaceSkillID, true).Par_1;
		}
		BoxingDataSeting.Instance.enemyRoleMessages = sBoxingRoleMsg;
		SEnemyPetInfo sEnemyPetInfo = default(SEnemyPetInfo);
		sEnemyPetInfo.m_szPetName = this.m_info.m_szPetName;
		sEnemyPetInfo.m_unPetID = this.m_info.m_unPetID;
		sEnemyPetInfo.m_unTpltID = this.m_info.m_unTpltID;
		sEnemyPetInfo.m_unAttack = this.m_info.m_unPetAttack;
		sEnemyPetInfo.m_unBlood = this.m_info.m_unPetBlood;
		sEnemyPetInfo.m_uLevel = this.m_info.m_uLevel;
		sEnemyPetInfo.m_unStudySkill1 = this.m_info.m_unStudySkill1;
		sEnemyPetInfo.m_unStudySkill2 = this.m_info.m_unStudySkill2;
		sEnemyPetInfo.m_unStudySkill3 = this.m_info.m_unStudySkill3;
		// Each of the three studied skills is looked up in turn. Its TypeID, 107 to 115, selects
		// which pet field receives Par_1, plus Par_2 for 112 and 114. A later skill with the same
		// TypeID overwrites an earlier one, and any other TypeID changes nothing.
		SAttacker talentRate = PlayerDataCtrl.Instance.GetTalentRate((int)sEnemyPetInfo.m_unStudySkill1, false);
		if (talentRate.TypeID == 107)
		{
			sEnemyPetInfo.talentQishiTalentRate = talentRate.Par_1;
		}
		else if (talentRate.TypeID == 108)
		{
			sEnemyPetInfo.talentKuangZhanTalentRate = talentRate.Par_1;
		}
		else if (talentRate.TypeID == 109)
		{
			sEnemyPetInfo.talentGongJianTalentRate = talentRate.Par_1;
		}
		else if (talentRate.TypeID == 110)
		{
			sEnemyPetInfo.talentFaShiTalentRate = talentRate.Par_1;
		}
		else if (talentRate.TypeID == 111)
		{
			sEnemyPetInfo.talentCikeTalentRate = talentRate.Par_1;
		}
		else if (talentRate.TypeID == 112)
		{
			sEnemyPetInfo.seckillRate = talentRate.Par_1;
			sEnemyPetInfo.seckillNum = talentRate.Par_2;
		}
		else if (talentRate.TypeID == 113)
		{
			sEnemyPetInfo.sleep = talentRate.Par_1;
		}
		else if (talentRate.TypeID == 114)
		{
			sEnemyPetInfo.rebirthRate = talentRate.Par_1;
			sEnemyPetInfo.rebirthNum = talentRate.Par_2;
		}
		else if (talentRate.TypeID == 115)
		{
			sEnemyPetInfo.chaos = talentRate.Par_1;
		}
		SAttacker talentRate2 = PlayerDataCtrl.Instance.GetTalentRate((int)sEnemyPetInfo.m_unStudySkill2, false);
		if (talentRate2.TypeID == 107)
		{
			sEnemyPetInfo.talentQishiTalentRate = talentRate2.Par_1;
		}
		else if (talentRate2.TypeID == 108)
		{
			sEnemyPetInfo.talentKuangZhanTalentRate = talentRate2.Par_1;
		}
		else if (talentRate2.TypeID == 109)
		{
			sEnemyPetInfo.talentGongJianTalentRate = talentRate2.Par_1;
		}
		else if (talentRate2.TypeID == 110)
		{
			sEnemyPetInfo.talentFaShiTalentRate = talentRate2.Par_1;
		}
		else if (talentRate2.TypeID == 111)
		{
			sEnemyPetInfo.talentCikeTalentRate = talentRate2.Par_1;
		}
		else if (talentRate2.TypeID == 112)
		{
			sEnemyPetInfo.seckillRate = talentRate2.Par_1;
			sEnemyPetInfo.seckillNum = talentRate2.Par_2;
		}
		else if (talentRate2.TypeID == 113)
		{
			sEnemyPetInfo.sleep = talentRate2.Par_1;
		}
		else if (talentRate2.TypeID == 114)
		{
			sEnemyPetInfo.rebirthRate = talentRate2.Par_1;
			sEnemyPetInfo.rebirthNum = talentRate2.Par_2;
		}
		else if (talentRate2.TypeID == 115)
		{
			sEnemyPetInfo.chaos = talentRate2.Par_1;
		}
		// The third skill runs last, so it wins any clash with the first two.
		SAttacker talentRate3 = PlayerDataCtrl.Instance.GetTalentRate((int)sEnemyPetInfo.m_unStudySkill3, false);
		if (talentRate3.TypeID == 107)
		{
			sEnemyPetInfo.talentQishiTalentRate = talentRate3.Par_1;
		}
		else if (talentRate3.TypeID == 108)
		{
			sEnemyPetInfo.talentKuangZhanTalentRate = talentRate3.Par_1;
		}
		else if (talentRate3.TypeID == 109)
		{
			sEnemyPetInfo.talentGongJianTalentRate = talentRate3.Par_1;
		}
		else if (talentRate3.TypeID == 110)
		{
			sEnemyPetInfo.talentFaShiTalentRate = talentRate3.Par_1;
		}
		else if (talentRate3.TypeID == 111)
		{
			sEnemyPetInfo.talentCikeTalentRate = talentRate3.Par_1;
		}
		else if (talentRate3.TypeID == 112)
		{
			sEnemyPetInfo.seckillRate = talentRate3.Par_1;
			sEnemyPetInfo.seckillNum = talentRate3.Par_2;
		}
		else if (talentRate3.TypeID == 113)
		{
			sEnemyPetInfo.sleep = talentRate3.Par_1;
		}
		else if (talentRate3.TypeID == 114)
		{
			sEnemyPetInfo.rebirthRate = talentRate3.Par_1;
			sEnemyPetInfo.rebirthNum = talentRate3.Par_2;
		}
		else if (talentRate3.TypeID == 115)
		{
			sEnemyPetInfo.chaos = talentRate3.Par_1;
		}
		BoxingDataSeting.Instance.enemyPetMessages = sEnemyPetInfo;
		// Card slot order comes from copy-server template 9005; each entry is converted to int and
		// appended to cardsType.
		CopyServerTemplate copyServer = DataManager.GetCopyServer(9005u);
		List<uint> list = BuildCardSlotArrange_Melreria.BuildCardSlotArrange(copyServer);
		for (int i = 0; i < list.Count; i++)
		{
			BoxingDataSeting.Instance.cardsType.Add((int)list[i]);
		}
		// If a friend role or a current pet is set, the role position view is shown and the UI is
		// locked before it receives the player position; otherwise the game state machine moves
		// straight to the fight state.
		if (BoxingDataSeting.Instance.friendMessage.m_unRoleID != 0u || PlayerDataCtrl.Instance.curPet.m_uID != 0u)
		{
			NetworkShowCtrl.instance.rolePos.gameObject.SetActive(true);
			LockUICtrl.Instance.LockUI();
			NetworkShowCtrl.instance.rolePos.SetData(PlayerDataCtrl.Instance.pos);
		}
		else
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_FightState.Instance());
		}
	}

	private void CMsg_GTC_PlunderReltCallBack(string peerID, CMsg_GTC_PlunderRelt message)
	{
		// Result 1 starts the fight and 0 only logs. Results 2 and 3 drop any held tip object and
		// show text 59 or 58, and 4 shows text 57 without touching the tip. Other values do
		// nothing.
		if (message.m_uResult == 1u)
		{
			this.StartPlunder();
		}
		else if (message.m_uResult == 0u)
		{
			Debuger.Deb.LogWarning("PlunderRelt_Failed");
		}
		else if (message.m_uResult == 2u)
		{
			if (this.m_gamobjectTem != null)
			{
				UnityEngine.Object.Destroy(this.m_gamobjectTem);
			}
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(59), true);
		}
		else if (message.m_uResult == 3u)
		{
			if (this.m_gamobjectTem != null)
			{
				UnityEngine.Object.Destroy(this.m_gamobjectTem);
			}
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(58), true);
		}
		else if (message.m_uResult == 4u)
		{
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(57), true);
		}
	}

	public void SetData(SPlunderPlayerInfo info)
	{
		this.m_info = info;
		this.m_uID = (int)info.m_unRoleID;
		this.m_name2.text = info.m_szPlayerName;
		// The award is shown with a leading plus sign, so 250 displays as +250.
		this.m_des1.text = "+" + info.m_unAwardGold.ToString();
	}

	private void PlunderBtnOnClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		// Targets below level 10 are refused locally with text 984 and no request is sent; level
		// 10 or above starts the server-time round trip.
		if (this.m_info.m_unRoleLevel >= 10u)
		{
			CMsg_CTG_ServersTimeReq message = new CMsg_CTG_ServersTimeReq();
			NetworkMaster.Instance.SendMsg(message);
		}
		else
		{
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(984), true);
		}
	}

	protected override void Start()
	{
		base.Start();
		this.m_name1.text = PlayerDataCtrl.Instance.m_strName;
		// Shows ten percent of the player's gold, rounded to an integer, as a loss: 1234 gold
		// gives 123.4 and displays -123.
		this.m_des2.text = "-" + Mathf.RoundToInt((float)PlayerDataCtrl.Instance.m_unGold * 0.1f).ToString();
		this.m_btnPlunder.SetValueChangedDelegate(new EZValueChangedDelegate(this.PlunderBtnOnClick));
		// Cancel and close both close the box through ShowBoxActions on this object instead of
		// calling Close.
		this.m_btnCancle.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			base.gameObject.GetComponent<ShowBoxActions>().CloseBox(base.gameObject);
		});
		this.m_btnClose.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			base.gameObject.GetComponent<ShowBoxActions>().CloseBox(base.gameObject);
		});
	}

	protected override void Update()
	{
		base.Update();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		// Delegates built from the same method and instance are equal to the ones registered in
		// Awake.
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PlunderRelt>(this.CMsg_GTC_PlunderReltCallBack));
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ServersTimeRelt>(this.CMsg_GTC_ServersTimeReltCallBack));
	}
}
