/*
 * Shows the result panel at the end of a battle and drives the server exchanges that follow it.
 * Start registers the reply handlers and wires the buttons, then Init sends the battle result
 * request, fills the local stats and spawns reward icons. The battle result reply then fills gold,
 * award slots, stars and exp. Other replies chain together: a Copy retry (restart reply, drop list
 * request, drop list reply, then gameRunTimeCtrl.ReStart), and a dragon lair offer (notice,
 * optional buy, enter, scene load). Quit and close pick the next game state from the battle type.
 */
using System;
using Debuger;
using UnityEngine;

public class WinPlaneCtrl : MonoBehaviour
{
	public NewGameRunTimeCtrl gameRunTimeCtrl;

	/// <summary>
	/// Name of the prefab under "Planes/" that OnLookEnemyClick loads to show the opponent's
	/// details.
	/// </summary>
	public string enemyInfoName = "EnemyInfo2";

	public UIButton button1;

	public UIButton button2;

	public UIButton quitButton;

	public UIButton closeButton;

	public TextMesh getGoldNum;

	public TextMesh loseGoldNum;

	public TextMesh friendText;

	public TextMesh friendNum;

	/// <summary>
	/// Both star lists are filled from the same m_unStar count in the battle result reply. The
	/// first m_unStar entries are shown and the rest are hidden.
	/// </summary>
	public System.Collections.Generic.List<GameObject> titleStars = new System.Collections.Generic.List<GameObject>();

	public System.Collections.Generic.List<GameObject> stars = new System.Collections.Generic.List<GameObject>();

	public TextMesh totalScore;

	public TextMesh deathNum;

	public TextMesh ballNum;

	public TextMesh hightHitNum;

	public TextMesh friendGoldNum;

	public GameObject friendGoldObj;

	public GameObject score;

	/// <summary>
	/// nums, things and thingsPos are indexed by award slot 0 to 2. The result callback reads three
	/// entries from each, so each list needs at least three.
	/// </summary>
	public System.Collections.Generic.List<TextMesh> nums = new System.Collections.Generic.List<TextMesh>();

	public System.Collections.Generic.List<GameObject> things = new System.Collections.Generic.List<GameObject>();

	/// <summary>
	/// Slot anchors for reward icons spawned in Init. Equips, then pets, then items take
	/// consecutive slots, so this list must hold at least their combined count.
	/// </summary>
	public System.Collections.Generic.List<Transform> equips = new System.Collections.Generic.List<Transform>();

	public System.Collections.Generic.List<Transform> thingsPos = new System.Collections.Generic.List<Transform>();

	public Transform DuishouAnchor;

	public GameObject adviceText;

	public GameObject zhandouHuaFei;

	public GameObject equipsCont;

	public TextMesh DeathPrompt;

	public TextMesh HightPrompt;

	public TextMesh BallPrompt;

	/// <summary>
	/// Every object this panel spawns for a result (reward icons, award items, enemy info panel). A
	/// Copy retry destroys them all and empties the list.
	/// </summary>
	private System.Collections.Generic.List<GameObject> tempObj = new System.Collections.Generic.List<GameObject>();

	public bool canChoose = true;

	/// <summary>
	/// These four initializers read the player and current pet when the component is created,
	/// before the result reply overwrites the pet data. The reply handler uses them as the "before"
	/// values for the exp and level-up displays.
	/// </summary>
	private int oldPlayerEXP = PlayerDataCtrl.Instance.m_unExp;

	private int oldPetEXP = (int)PlayerDataCtrl.Instance.curPet.m_unExp;

	private int oldPlayerLV = PlayerDataCtrl.Instance.m_unLevel;

	private int oldPetLV = (int)PlayerDataCtrl.Instance.curPet.m_uLevel;

	/// <summary>
	/// Holds the last enter reply, because EnterDragonLair reads the lair data from here and not
	/// from a parameter. The callback sets it before calling EnterDragonLair.
	/// </summary>
	private CMsg_GTC_EnterRelt tempMsg;

	/// <summary>
	/// The dragon lair notice box; non-null once shown, which stops a second notice from spawning
	/// another.
	/// </summary>
	private GameObject noticeDragonLair;

	private void Start()
	{
		// Handlers are registered before Init sends the result request, so the reply to that
		// request can already be handled. OnDestroy removes the same six.
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_BattleResultRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_BattleResultRelt>(this.CMsg_GTC_BattleResultReltCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ReBeginBattleRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_ReBeginBattleRelt>(this.CMsg_GTC_ReBeginBattleReltCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EquipDropListRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipDropListRelt>(this.CMsg_GTC_EquipDropListReltCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_NoticeLairRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_NoticeLairRelt>(this.CMsg_GTC_NoticeLairReltCallback));
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_BuyLairTimesRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_BuyLairTimesRelt>(this.CMsg_GTC_BuyLairTimesReltCallback));
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EnterRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_EnterRelt>(this.CMsg_GTC_EnterReltCallback));
		// Quit and close share one handler, so both leave the result screen the same way.
		this.quitButton.SetValueChangedDelegate(new EZValueChangedDelegate(this.OnButtonQuitClick));
		this.button1.SetValueChangedDelegate(new EZValueChangedDelegate(this.OnLookEnemyClick));
		this.button2.SetValueChangedDelegate(new EZValueChangedDelegate(this.OnReStartClick));
		this.closeButton.SetValueChangedDelegate(new EZValueChangedDelegate(this.OnButtonQuitClick));
		this.Init();
	}

	/// <summary>
	/// Fills the three stat captions from text IDs; the result reply calls it only for Copy
	/// battles, where the score block is shown.
	/// </summary>
	public void SetPrompt()
	{
		this.DeathPrompt.text = TextManager.Instance.GetString(892);
		this.HightPrompt.text = TextManager.Instance.GetString(894);
		this.BallPrompt.text = TextManager.Instance.GetString(893);
	}

	/// <summary>
	/// Builds and sends the battle result request from the finished battle's counters, sets button
	/// states by battle type, and spawns icons for what the enemy equipment controller holds.
	/// Nothing here waits for the reply; gold, awards and stars are filled later by
	/// CMsg_GTC_BattleResultReltCallBack.
	/// </summary>
	public void Init()
	{
		CMsg_CTG_BattleResultReq cMsg_CTG_BattleResultReq = new CMsg_CTG_BattleResultReq();
		cMsg_CTG_BattleResultReq.m_unBattleType = (byte)BoxingDataSeting.Instance.currentType;
		// Copy, Guider and DragonLair battles are reported by copy ID with empty names. Other
		// types (such as Challenge or Plunder) send attacker and defender names and copy ID 0.
		if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
		{
			cMsg_CTG_BattleResultReq.m_szAttackName = string.Empty;
			cMsg_CTG_BattleResultReq.m_szDefenceName = string.Empty;
			cMsg_CTG_BattleResultReq.m_szIvliteName = string.Empty;
			cMsg_CTG_BattleResultReq.m_unCopyID = (uint)BoxingDataSeting.Instance.CopyID;
		}
		else
		{
			cMsg_CTG_BattleResultReq.m_szAttackName = PlayerDataCtrl.Instance.m_strName;
			cMsg_CTG_BattleResultReq.m_szDefenceName = BoxingDataSeting.Instance.enemyRoleMessages.m_szName;
			cMsg_CTG_BattleResultReq.m_szIvliteName = string.Empty;
			cMsg_CTG_BattleResultReq.m_unCopyID = 0u;
		}
		// Both buttons start disabled. Copy enables button2 (retry). Challenge and Plunder enable
		// button1 (view enemy) and keep button2 disabled. Every other type leaves both off.
		this.button1.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		this.button2.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
		{
			this.score.SetActive(true);
			this.button2.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		else
		{
			this.score.SetActive(false);
			this.friendGoldObj.SetActive(false);
		}
		if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Challenge || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Plunder)
		{
			this.button1.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			this.button2.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		// Sent for every battle type: the enemy death IDs gathered by the combat animation
		// manager.
		cMsg_CTG_BattleResultReq.m_unCopyIDs = this.gameRunTimeCtrl.combatAnimationManager.enemyDeathID;
		// Only DragonLair sends a non-zero monster ID, and it is the lair's DragonQuality, not a
		// monster template ID. The Copy/Guider branch and the final else both send 0.
		if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
		{
			cMsg_CTG_BattleResultReq.m_unMonsterID = 0u;
		}
		else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
		{
			cMsg_CTG_BattleResultReq.m_unMonsterID = (uint)BoxingDataSeting.Instance.DragonQuality;
		}
		else
		{
			cMsg_CTG_BattleResultReq.m_unMonsterID = 0u;
		}
		// The attack count is set only for DragonLair; other types leave the request's default.
		if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
		{
			cMsg_CTG_BattleResultReq.m_unAttackNum = (uint)this.gameRunTimeCtrl.hpCtrl.enemy1TotalHitNum;
		}
		// Values are cast to uint without range checks, so a negative counter would wrap to a
		// large unsigned number.
		cMsg_CTG_BattleResultReq.m_unMonsterHP = (uint)this.gameRunTimeCtrl.hpCtrl.CurrentEnemyHPPercentage();
		cMsg_CTG_BattleResultReq.m_unUsedGold = (uint)this.gameRunTimeCtrl.goldCtrl.totalUseGold;
		Debuger.Deb.Log(this.gameRunTimeCtrl.goldCtrl.totalUseGold);
		// Reported gold gain is box gold plus gold from the player's own hits. Gold from friend
		// hits goes in its own field.
		cMsg_CTG_BattleResultReq.m_unGetGold = (uint)(this.gameRunTimeCtrl.goldCtrl.totalGetBoxGold + this.gameRunTimeCtrl.goldCtrl.totalPlayerHitEnemyGold);
		cMsg_CTG_BattleResultReq.m_unFriednUsedGold = (uint)this.gameRunTimeCtrl.goldCtrl.totalFriendHitEnemyGold;
		// This check decides the friend gold row for every battle type, so it overrides the hide
		// done for non-Copy types above. For example, 0 friend gold hides it and 15 shows it with
		// "15".
		if (this.gameRunTimeCtrl.goldCtrl.totalFriendHitEnemyGold == 0)
		{
			this.friendGoldObj.SetActive(false);
		}
		else
		{
			this.friendGoldObj.SetActive(true);
		}
		this.friendGoldNum.text = this.gameRunTimeCtrl.goldCtrl.totalFriendHitEnemyGold.ToString();
		// The request always reports result 1 from this panel.
		cMsg_CTG_BattleResultReq.m_uResult = 1;
		cMsg_CTG_BattleResultReq.m_unAttackID = (uint)PlayerDataCtrl.Instance.m_unRoleID;
		// Copy and Guider report the friend's role ID and no defender. Other types report the
		// enemy's role ID and BoxingDataSeting.ivliteID.
		if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
		{
			cMsg_CTG_BattleResultReq.m_unDefenceID = 0u;
			cMsg_CTG_BattleResultReq.m_unIvliteID = (uint)BoxingDataSeting.Instance.friendMessage.m_unRoleID;
		}
		else
		{
			cMsg_CTG_BattleResultReq.m_unDefenceID = BoxingDataSeting.Instance.enemyRoleMessages.m_unRoleID;
			cMsg_CTG_BattleResultReq.m_unIvliteID = (uint)BoxingDataSeting.Instance.ivliteID;
		}
		// The random task result is filled only if a random task was triggered in this battle.
		if (BoxingDataSeting.Instance.isTriggerRandomTask)
		{
			cMsg_CTG_BattleResultReq.m_uTaskState = this.gameRunTimeCtrl.randomTaskMgr.GetRandomTaskResult();
		}
		cMsg_CTG_BattleResultReq.m_unDeadNum = (uint)this.gameRunTimeCtrl.combatDataManager.deathNum;
		this.deathNum.text = this.gameRunTimeCtrl.combatDataManager.deathNum.ToString();
		cMsg_CTG_BattleResultReq.m_unHighAttackNum = (uint)this.gameRunTimeCtrl.combatDataManager.hightAttackNum;
		this.hightHitNum.text = this.gameRunTimeCtrl.combatDataManager.hightAttackNum.ToString();
		cMsg_CTG_BattleResultReq.m_uBallNum = (uint)this.gameRunTimeCtrl.ballManager.totalBallNum;
		this.ballNum.text = this.gameRunTimeCtrl.ballManager.totalBallNum.ToString();
		// The current pet's UID is sent only when no friend took part (friend role ID 0).
		if (BoxingDataSeting.Instance.friendMessage.m_unRoleID == 0u)
		{
			cMsg_CTG_BattleResultReq.m_uPetUID = PlayerDataCtrl.Instance.curPet.m_uID;
		}
		// Sent before the icons are spawned. Any reply is handled later through the handler
		// registered in Start.
		NetworkMaster.Instance.SendMsg(cMsg_CTG_BattleResultReq);
		int count = this.gameRunTimeCtrl.enemyEquipCtrl.equips.Count;
		// One icon prefab serves equips, pets and items. num runs across all three loops, so with
		// 2 equips, 1 pet and 1 item the slots are 0 and 1, then 2, then 3.
		GameObject original = Resources.Load("Equip/EquipsIcon") as GameObject;
		int num = 0;
		// Each icon is parented to its slot and kept in tempObj so a retry can remove it.
		foreach (SEquipItem current in this.gameRunTimeCtrl.enemyEquipCtrl.equips)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(original, this.equips[num].position, Quaternion.identity) as GameObject;
			gameObject.GetComponent<OneEquipInBagCtrl>().ShowEquip(current);
			gameObject.transform.parent = this.equips[num];
			this.tempObj.Add(gameObject);
			num++;
		}
		foreach (SPetInfo current2 in this.gameRunTimeCtrl.enemyEquipCtrl.pets)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(original, this.equips[num].position, Quaternion.identity) as GameObject;
			gameObject.GetComponent<OneEquipInBagCtrl>().ShowPet(current2);
			gameObject.transform.parent = this.equips[num];
			this.tempObj.Add(gameObject);
			num++;
		}
		foreach (SItemInfo current3 in this.gameRunTimeCtrl.enemyEquipCtrl.items)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(original, this.equips[num].position, Quaternion.identity) as GameObject;
			gameObject.GetComponent<OneEquipInBagCtrl>().ShowItem(current3);
			gameObject.transform.parent = this.equips[num];
			this.tempObj.Add(gameObject);
			num++;
		}
	}

	private void Update()
	{
	}

	/// <summary>
	/// Mirrors the six registrations in Start with new delegates built from the same instance
	/// methods.
	/// </summary>
	private void OnDestroy()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_BattleResultRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_BattleResultRelt>(this.CMsg_GTC_BattleResultReltCallBack));
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ReBeginBattleRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_ReBeginBattleRelt>(this.CMsg_GTC_ReBeginBattleReltCallBack));
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EquipDropListRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipDropListRelt>(this.CMsg_GTC_EquipDropListReltCallBack));
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_NoticeLairRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_NoticeLairRelt>(this.CMsg_GTC_NoticeLairReltCallback));
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_BuyLairTimesRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_BuyLairTimesRelt>(this.CMsg_GTC_BuyLairTimesReltCallback));
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EnterRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_EnterRelt>(this.CMsg_GTC_EnterReltCallback));
	}

	/// <summary>
	/// Reply to the retry request sent by OnReStartClick. It does nothing unless m_uResult is 1.
	/// </summary>
	public void CMsg_GTC_ReBeginBattleReltCallBack(string peerId, CMsg_GTC_ReBeginBattleRelt message)
	{
		if (message.m_uResult == 1)
		{
			BoxingDataSeting.Instance.friendMessage = default(SBoxingRoleMsg);
			// Only Copy continues the retry by asking for the copy's drop list. The drop list
			// reply then restarts the battle.
			if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
			{
				CMsg_CTG_EquipDropListReq cMsg_CTG_EquipDropListReq = new CMsg_CTG_EquipDropListReq();
				cMsg_CTG_EquipDropListReq.m_unCopyID = (uint)BoxingDataSeting.Instance.CopyID;
				NetworkMaster.Instance.SendMsg(cMsg_CTG_EquipDropListReq);
			}
		}
	}

	/// <summary>
	/// Fills the panel from the server's verdict. It shows friend relation, total gold, up to three
	/// awards and stars. It updates exp, and for the current pet its stats and its entry in the pet
	/// list.
	/// </summary>
	public void CMsg_GTC_BattleResultReltCallBack(string peerId, CMsg_GTC_BattleResultRelt message)
	{
		// Moves the guider on when the plunder tutorial is in its fighting step. The quit handler
		// does the same for the fight-over step.
		if (GuiderManager.Instance.level10PlunderGuider == GuiderManager.Level10PlunderGuider.fighting)
		{
			GuiderManager.Instance.NextGuider();
		}
		// A friend line appears only if a friend fought in this battle. The text is built from
		// text ID 37 with the friend's name as its one argument.
		if (this.gameRunTimeCtrl.combatDataManager.friend != null)
		{
			this.friendNum.text = "+" + message.m_unRelation.ToString();
			string[] friendNameArgs = new string[]
			{
				BoxingDataSeting.Instance.friendMessage.m_szName
			};
			this.friendText.text = TextManager.Instance.GetString(37, friendNameArgs, 1);
		}
		else
		{
			this.friendNum.text = string.Empty;
			this.friendText.text = string.Empty;
		}
		// Displayed gain adds the server's win gold to the two local gold totals. For example, a
		// win gold of 100, box gold of 20 and hit gold of 30 show "150".
		this.getGoldNum.text = (message.m_unWinGold + this.gameRunTimeCtrl.goldCtrl.totalGetBoxGold + this.gameRunTimeCtrl.goldCtrl.totalPlayerHitEnemyGold).ToString();
		this.loseGoldNum.text = this.gameRunTimeCtrl.goldCtrl.totalUseGold.ToString();
		Debuger.Deb.Log(message.m_unWinGold + this.gameRunTimeCtrl.goldCtrl.totalGetBoxGold + this.gameRunTimeCtrl.goldCtrl.totalPlayerHitEnemyGold);
		Debuger.Deb.Log(this.gameRunTimeCtrl.goldCtrl.totalUseGold);
		// i runs 1 to 3 because ShowThings takes a 1-based slot. Every index here uses i - 1, so
		// m_unAwards must have at least three entries. An award ID of 0 hides the slot and spawns
		// nothing.
		for (int i = 1; i < 4; i++)
		{
			if (message.m_unAwards[i - 1].m_unAwardID == 0u)
			{
				this.things[i - 1].SetActive(false);
			}
			else
			{
				this.things[i - 1].SetActive(true);
			}
			this.ShowThings(i, (int)message.m_unAwards[i - 1].m_unAwardID, (int)message.m_unAwards[i - 1].m_unAwardNum);
		}
		// The cast to long compares the unsigned star count with the index without sign trouble.
		// With m_unStar = 2 and three stars, entries 0 and 1 show and entry 2 hides.
		for (int j = 0; j < this.stars.Count; j++)
		{
			if ((long)(ulong)message.m_unStar > (long)j)
			{
				this.stars[j].SetActive(true);
			}
			else
			{
				this.stars[j].SetActive(false);
			}
		}
		for (int k = 0; k < this.titleStars.Count; k++)
		{
			if ((long)(ulong)message.m_unStar > (long)k)
			{
				this.titleStars[k].SetActive(true);
			}
			else
			{
				this.titleStars[k].SetActive(false);
			}
		}
		// The score total and captions apply to Copy only. Other types hide the score block again,
		// as Init already did.
		if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
		{
			this.totalScore.text = message.m_unGradeNum.ToString();
			this.SetPrompt();
		}
		else
		{
			this.score.SetActive(false);
		}
		// Scans every award in the array, not just the first three, for the one with ID 9009. Its
		// amount goes to the exp panel as the player's gain.
		SAwardInfo[] array = message.m_unAwards;
		for (int l = 0; l < array.Length; l++)
		{
			SAwardInfo sAwardInfo = array[l];
			if (sAwardInfo.m_unAwardID == 9009u)
			{
				// A non-zero pet exp shows player and pet progress together. A zero value shows
				// player progress only, with zeros for the pet values.
				if (message.m_unPetExp != 0u)
				{
					NetworkShowCtrl.instance.exp.gameObject.SetActive(true);
					NetworkShowCtrl.instance.exp.SetData(true, this.oldPlayerEXP, (int)sAwardInfo.m_unAwardNum, this.oldPetEXP, (int)message.m_unPetExp, this.oldPlayerLV, (int)PlayerDataCtrl.Instance.m_unLevel, this.oldPetLV, (int)message.sPetData.m_uLevel);
					// The level-up panel opens only when the server's pet level is above the level
					// captured when this component was created. The camera is locked while it
					// shows.
					if (this.oldPetLV < (int)message.sPetData.m_uLevel)
					{
						NetworkShowCtrl.instance.petLevelUp.gameObject.SetActive(true);
						NetworkShowCtrl.instance.petLevelUp.SetData(PlayerDataCtrl.Instance.curPet.m_unPetID, message.sPetData.m_uLevel, message.sPetData.m_unAttack, message.sPetData.m_unBlood, PlayerDataCtrl.Instance.curPet.m_szPetName);
						CameraCtrl.instance.Lock();
					}
					// Copies the server's pet stats into curPet, then replaces the pet list entry
					// with the same UID at the same index, so the list order stays the same.
					PlayerDataCtrl.Instance.curPet.m_unExp = message.sPetData.m_unExp;
					PlayerDataCtrl.Instance.curPet.m_uLevel = message.sPetData.m_uLevel;
					PlayerDataCtrl.Instance.curPet.m_unAttack = message.sPetData.m_unAttack;
					PlayerDataCtrl.Instance.curPet.m_unBlood = message.sPetData.m_unBlood;
					for (int j = 0; j < PlayerDataCtrl.Instance.pets.Count; j++)
					{
						if (PlayerDataCtrl.Instance.curPet.m_uID == PlayerDataCtrl.Instance.pets[j].m_uID)
						{
							PlayerDataCtrl.Instance.pets.RemoveAt(j);
							PlayerDataCtrl.Instance.pets.Insert(j, PlayerDataCtrl.Instance.curPet);
						}
					}
				}
				else
				{
					NetworkShowCtrl.instance.exp.gameObject.SetActive(true);
					NetworkShowCtrl.instance.exp.SetData(false, this.oldPlayerEXP, (int)sAwardInfo.m_unAwardNum, 0, 0, this.oldPlayerLV, (int)PlayerDataCtrl.Instance.m_unLevel, 0, 0);
				}
			}
		}
	}

	/// <summary>
	/// Reply to the enter request sent after a successful lair purchase. The message is kept before
	/// the result check because EnterDragonLair reads it from tempMsg.
	/// </summary>
	public void CMsg_GTC_EnterReltCallback(string peerId, CMsg_GTC_EnterRelt message)
	{
		this.tempMsg = message;
		if (message.m_uResult == 1)
		{
			this.EnterDragonLair();
		}
		else
		{
			Debuger.Deb.Log("enter flase");
		}
	}

	/// <summary>
	/// Turns the current battle settings into a dragon lair fight and loads the loading scene. It
	/// switches the type, replaces the enemy list with one monster built from the lair info, and
	/// sets copy ID, quality and HP.
	/// </summary>
	private void EnterDragonLair()
	{
		BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.DragonLair;
		BoxingDataSeting.Instance.enemyMessageList.Clear();
		CopyServerTemplate copyServer = DataManager.GetCopyServer(9005u);
		// The six vessel values from copy server template 9005 are added to cardsType in order.
		BoxingDataSeting.Instance.cardsType.Add((int)copyServer.vessel1);
		BoxingDataSeting.Instance.cardsType.Add((int)copyServer.vessel2);
		BoxingDataSeting.Instance.cardsType.Add((int)copyServer.vessel3);
		BoxingDataSeting.Instance.cardsType.Add((int)copyServer.vessel4);
		BoxingDataSeting.Instance.cardsType.Add((int)copyServer.vessel5);
		BoxingDataSeting.Instance.cardsType.Add((int)copyServer.vessel6);
		// The boss's name comes from the lair template for the lair's level, and its three skills
		// come from the asset skill template for the boss ID.
		MonsterTemplate monsterTemplate = new MonsterTemplate();
		BoxingDataSeting.Instance.curEnemyHP = (int)this.tempMsg.m_SDrangonLairInfo.m_unCurDrangonHP;
		BoxingDataSeting.Instance.totalEnemyHP = (int)this.tempMsg.m_SDrangonLairInfo.m_unDrangonHP;
		SDrangonLairInfo sDrangonLairInfo = this.tempMsg.m_SDrangonLairInfo;
		BoxingDataSeting.Instance.CopyID = (int)sDrangonLairInfo.m_unDrangonID;
		BoxingDataSeting.Instance.DragonQuality = sDrangonLairInfo.m_unDrangonLevel;
		Debuger.Deb.Log(sDrangonLairInfo.m_unDrangonBossID);
		monsterTemplate.assetID = sDrangonLairInfo.m_unDrangonBossID;
		DragonLairTemplate dragonLairTemplate = DataManager.GetDragonLairTemplate(sDrangonLairInfo.m_unDrangonLevel);
		monsterTemplate.MonsterName = TextManager.Instance.GetString((int)dragonLairTemplate.BossName);
		monsterTemplate.type = 2;
		monsterTemplate.level = sDrangonLairInfo.m_uLevel;
		monsterTemplate.HP = sDrangonLairInfo.m_unDrangonHP;
		monsterTemplate.attack = sDrangonLairInfo.m_unAttack;
		AssetSkillTemplate assetSkillTemplate = DataManager.GetAssetSkillTemplate(sDrangonLairInfo.m_unDrangonBossID);
		monsterTemplate.skillID1 = assetSkillTemplate.skillID1;
		monsterTemplate.skillID2 = assetSkillTemplate.skillID2;
		monsterTemplate.skillID3 = assetSkillTemplate.skillID3;
		monsterTemplate.copygold = sDrangonLairInfo.m_unHavaGold;
		BoxingDataSeting.Instance.enemyMessageList.Add(monsterTemplate);
		// The scene load takes place only after BoxingDataSeting is fully filled, because the next
		// battle reads its setup from there.
		UnityEngine.Application.LoadLevel("LoadingTo2");
	}

	/// <summary>
	/// Spawns an award item at a 1-based slot and sets its count text. With ID 0 it returns at once
	/// and leaves that slot's count text unchanged.
	/// </summary>
	public void ShowThings(int pos, int ID, int num)
	{
		if (ID == 0)
		{
			return;
		}
		// The prefab path is built from the ID, so ID 12 loads "Items/Item12". The object is kept
		// in tempObj for cleanup on retry.
		GameObject original = Resources.Load("Items/Item" + ID.ToString()) as GameObject;
		GameObject gameObject = UnityEngine.Object.Instantiate(original, this.thingsPos[pos - 1].position, Quaternion.identity) as GameObject;
		this.nums[pos - 1].text = num.ToString();
		this.tempObj.Add(gameObject);
		original = null;
	}

	/// <summary>
	/// Moves to the next copy by ID only when the current one is not the last in its group.
	/// </summary>
	public void OnNext(IUIObject obj)
	{
		Debuger.Deb.Log("当前副本ID算式结果：" + BoxingDataSeting.Instance.CopyID % 100);
		// The low two digits are the copy's index. For example, 305 gives 5 and moves on to 306.
		// 310 gives 10 and stops. 208 also stops, because group 2 ends at index 8.
		if (BoxingDataSeting.Instance.CopyID % 100 > 9 || (BoxingDataSeting.Instance.CopyID / 100 == 2 && BoxingDataSeting.Instance.CopyID % 100 == 8))
		{
			return;
		}
		Debuger.Deb.Log("执行外部调用进入副本");
		GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
		// The next copy ID and flag are set after the state change and before ClearData, which
		// runs last.
		PlayerDataCtrl.Instance.nextCopyID = (uint)(BoxingDataSeting.Instance.CopyID + 1);
		PlayerDataCtrl.Instance.isEnterNextCopy = true;
		BoxingDataSeting.Instance.ClearData();
	}

	/// <summary>
	/// Leaves the result screen for a state chosen by battle type. It then clears the battle
	/// settings in every case.
	/// </summary>
	public void OnButtonQuitClick(IUIObject obj)
	{
		Debuger.Deb.Log("退出");
		// Moves the plunder tutorial on when it is waiting in its fight-over step.
		if (GuiderManager.Instance.level10PlunderGuider == GuiderManager.Level10PlunderGuider.fightOver)
		{
			GuiderManager.Instance.NextGuider();
		}
		switch (BoxingDataSeting.Instance.currentType)
		{
		case BoxingDataSeting.BoxingType.Copy:
			GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
			break;
		case BoxingDataSeting.BoxingType.Challenge:
			GameMaster.Instance.GetFSM().ChangeState(Game_ChallengeState.Instance());
			break;
		case BoxingDataSeting.BoxingType.Plunder:
			GameMaster.Instance.GetFSM().ChangeState(Game_PlunderState.Instance());
			break;
		case BoxingDataSeting.BoxingType.Guider:
			GameMaster.Instance.GetFSM().ChangeState(Game_MainMenuState.Instance());
			break;
		case BoxingDataSeting.BoxingType.Boss:
			GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
			break;
		// A lair fight returns to the lair screen only if that was the previous state. Otherwise
		// it goes to the levels screen. Any type without a case changes no state.
		case BoxingDataSeting.BoxingType.DragonLair:
			if (GameMaster.Instance.GetFSM().PreviousState() == Game_DragonLairState.Instance())
			{
				GameMaster.Instance.GetFSM().ChangeState(Game_DragonLairState.Instance());
			}
			else
			{
				GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
			}
			break;
		}
		// Runs after the switch, so the type has already been read when the data is cleared.
		BoxingDataSeting.Instance.ClearData();
	}

	/// <summary>
	/// Opens the enemy info panel for the current opponent, placed at the opponent anchor. It hides
	/// the panel's tab page and delete button and the advice and battle-cost objects.
	/// </summary>
	public void OnLookEnemyClick(IUIObject obj)
	{
		Debuger.Deb.Log("锚点的位置：" + this.DuishouAnchor.transform.position);
		GameObject original = Resources.Load("Planes/" + this.enemyInfoName) as GameObject;
		GameObject gameObject = UnityEngine.Object.Instantiate(original, this.DuishouAnchor.transform.position, Quaternion.identity) as GameObject;
		// Copies each field of enemyRoleMessages into the friend info type the enemy panel
		// expects. The fashion ID is cast to uint.
		SFriendInfo info = new SFriendInfo
		{
			m_szName = BoxingDataSeting.Instance.enemyRoleMessages.m_szName,
			m_ubGiftGived = BoxingDataSeting.Instance.enemyRoleMessages.m_ubGiftGived,
			m_ubLevel = BoxingDataSeting.Instance.enemyRoleMessages.m_ubLevel,
			m_ubRaceSkillID = BoxingDataSeting.Instance.enemyRoleMessages.m_ubRaceSkillID,
			m_ubRemainRecruitTimes = BoxingDataSeting.Instance.enemyRoleMessages.m_ubRemainRecruitTimes,
			m_ubSkillOneLevel = BoxingDataSeting.Instance.enemyRoleMessages.m_ubSkillOneLevel,
			m_ubSkillThreeLevel = BoxingDataSeting.Instance.enemyRoleMessages.m_ubSkillThreeLevel,
			m_ubSkillTwoLevel = BoxingDataSeting.Instance.enemyRoleMessages.m_ubSkillTwoLevel,
			m_ubStage = BoxingDataSeting.Instance.enemyRoleMessages.m_ubStage,
			m_unAttack = BoxingDataSeting.Instance.enemyRoleMessages.m_unAttack,
			m_unBlood = BoxingDataSeting.Instance.enemyRoleMessages.m_unBlood,
			m_unMyRecruitTimes = BoxingDataSeting.Instance.enemyRoleMessages.m_unMyRecruitTimes,
			m_unRace = BoxingDataSeting.Instance.enemyRoleMessages.m_unRace,
			m_unRelationLevel = BoxingDataSeting.Instance.enemyRoleMessages.m_unRelationLevel,
			m_unRelationValue = BoxingDataSeting.Instance.enemyRoleMessages.m_unRelationValue,
			m_unRoleID = BoxingDataSeting.Instance.enemyRoleMessages.m_unRoleID,
			m_unUid = BoxingDataSeting.Instance.enemyRoleMessages.m_unUid,
			m_uSendState = BoxingDataSeting.Instance.enemyRoleMessages.m_uSendState,
			m_unFashionID = (uint)BoxingDataSeting.Instance.enemyRoleMessages.fashionID
		};
		gameObject.GetComponent<EnemyInfo>().SetData(info);
		this.tempObj.Add(gameObject);
		// Parenting to this panel and keeping it in tempObj lets a Copy retry destroy it with the
		// rest. The anchor's local position is reused as the child's local position.
		gameObject.transform.parent = base.transform;
		gameObject.transform.localPosition = this.DuishouAnchor.localPosition;
		EnemyInfo component = gameObject.GetComponent<EnemyInfo>();
		component.tabPage.SetActive(false);
		component.m_btnDele.gameObject.SetActive(false);
		original = null;
		this.adviceText.SetActive(false);
		this.zhandouHuaFei.SetActive(false);
	}

	/// <summary>
	/// canChoose lets a retry go out only once. It is cleared here and never set back in this
	/// class. Retry works only for Copy. It asks the server to restart, whose reply requests the
	/// drop list, then destroys every icon made for this result.
	/// </summary>
	public void OnReStartClick(IUIObject obj)
	{
		if (!this.canChoose)
		{
			return;
		}
		this.canChoose = false;
		if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
		{
			CMsg_CTG_ReBeginBattleReq cMsg_CTG_ReBeginBattleReq = new CMsg_CTG_ReBeginBattleReq();
			cMsg_CTG_ReBeginBattleReq.m_uType = 1;
			NetworkMaster.Instance.SendMsg(cMsg_CTG_ReBeginBattleReq);
			BoxingDataSeting.Instance.friendMessage = default(SBoxingRoleMsg);
			foreach (GameObject current in this.tempObj)
			{
				UnityEngine.Object.Destroy(current);
			}
			this.tempObj.Clear();
		}
	}

	/// <summary>
	/// Last step of the Copy retry chain. It stores the new drop count, equip, pet and item lists
	/// in the battle settings, then restarts the battle. The pet list goes into both m_sPetLists
	/// and pets.
	/// </summary>
	public void CMsg_GTC_EquipDropListReltCallBack(string peerId, CMsg_GTC_EquipDropListRelt message)
	{
		BoxingDataSeting.Instance.m_ubCount = message.m_ubCount;
		BoxingDataSeting.Instance.m_sEquipDropLists = message.m_sEquipDropLists;
		BoxingDataSeting.Instance.m_sPetLists = message.m_sPetLists;
		BoxingDataSeting.Instance.m_unItemIDs = message.m_unItemIDs;
		BoxingDataSeting.Instance.pets = message.m_sPetLists;
		this.gameRunTimeCtrl.ReStart();
	}

	/// <summary>
	/// Buys another lair entry if the player has at least the stone cost set in Parameter48 of
	/// parameter template 1. Otherwise it opens the buy-stone panel and sends nothing.
	/// </summary>
	public void BuyEnterDragonTimeReq()
	{
		ParameterTemplate parameter = DataManager.GetParameter(1u);
		if (PlayerDataCtrl.Instance.m_unStone < (int)parameter.Parameter48)
		{
			NetworkShowCtrl.instance.ShowBuyStonePlane();
		}
		else
		{
			CMsg_CTG_BuyLairTimesReq netData = new CMsg_CTG_BuyLairTimesReq();
			NetworkMaster.Instance.SendMsg(netData);
		}
	}

	/// <summary>
	/// Shows the lair notice once per panel, only on result 1. The quality text comes from IDs 990
	/// to 992 for qualities 1 to 3, and any other quality gives an empty string.
	/// </summary>
	private void CMsg_GTC_NoticeLairReltCallback(string peerID, CMsg_GTC_NoticeLairRelt message)
	{
		if (message.m_uResult == 1 && this.noticeDragonLair == null)
		{
			this.noticeDragonLair = (UnityEngine.Object.Instantiate(Resources.Load("Planes/titleBox_DragonLair"), this.DuishouAnchor.position, Quaternion.identity) as GameObject);
			this.noticeDragonLair.transform.parent = base.transform;
			string text = string.Empty;
			switch (message.m_uQuality)
			{
			case 1:
				text = TextManager.Instance.GetString(990);
				break;
			case 2:
				text = TextManager.Instance.GetString(991);
				break;
			case 3:
				text = TextManager.Instance.GetString(992);
				break;
			}
			string[] qualityArgs = new string[]
			{
				text
			};
			// With entries left, the box gets only the message from ID 996. With none left, it
			// gets the message from ID 997 and this panel as well.
			if (message.m_uEnterTimes > 0)
			{
				this.noticeDragonLair.GetComponent<DragonLairBox>().SetData(TextManager.Instance.GetString(996, qualityArgs, 1));
			}
			else
			{
				this.noticeDragonLair.GetComponent<DragonLairBox>().SetData(TextManager.Instance.GetString(997, qualityArgs, 1), this);
			}
		}
	}

	/// <summary>
	/// A successful purchase sends the enter request at once, and its reply leads to
	/// EnterDragonLair. A failed purchase is only logged.
	/// </summary>
	private void CMsg_GTC_BuyLairTimesReltCallback(string peerID, CMsg_GTC_BuyLairTimesRelt message)
	{
		if (message.m_uResult == 1)
		{
			CMsg_CTG_EnterReq cMsg_CTG_EnterReq = new CMsg_CTG_EnterReq();
			cMsg_CTG_EnterReq.m_uType = 1;
			NetworkMaster.Instance.SendMsg(cMsg_CTG_EnterReq);
		}
		else
		{
			Debuger.Deb.Log("购买次数失败");
		}
	}
}
