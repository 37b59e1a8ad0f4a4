/*
 * Runs a screen with two tabs, a list of lairs to enter and a list of rewards to claim, driven by
 * server messages. Start registers reply handlers, reads limits from parameter template 1 and
 * requests the lair list and server time. Each list reply stores its array and raises a flag, so
 * Update builds one row per frame. Rows call ClickEnterDragonLair or ClickGetReward, and the
 * chosen index is kept in a field until the matching reply arrives. A once-per-second tick
 * advances a local server clock and counts down to the next entry refill.
 */
using System.Text;
using System.Collections;
using UnityEngine;
using System;

public class DragonLairManager : MonoBehaviour
{
	public UIButton BtnReturnIndex;
	public UIButton BtnDragonLair;
	public GameObject BtnDragonLairActive;
	public UIButton BtnReward;
	public GameObject BtnRewardActive;
	public UIButton BtnReflush;
	public UIButton BtnTalentDevelop;
	public TextMesh NumDragonSoul;
	public GameObject NumLeave;
	public TextMesh NumLeaveTxt;
	public TextMesh MaxNumLeaveTxt;
	public TextMesh NumLeaveTime;
	public UIButton BtnAddNumLeave;
	public DragonLairBox AddNumLeaveBox;

	public UIScrollList m_DragonLairList;
	public UIScrollList m_RewardList;
	public GameObject m_DragonLairItem;
	public GameObject m_RewardItem;

	/// <summary>
	/// Counted up by one in SetTime on each one-second tick, so between server replies it
	/// approximates the server clock in seconds.
	/// </summary>
	public uint serverTime = 0; //从服务器拿到的时间

	public TextChangeLine tips;

	/// <summary>
	/// Filled by the list replies. Indexes into these arrays match the row indexes passed to the
	/// row items and back into the click methods.
	/// </summary>
	private SDrangonLairInfo[] m_listDragonLairs;
	private SDrangonAwardInfo[] m_listDragonAwards;
	/// <summary>
	/// Shared by both tabs: it holds the count from whichever list reply came last, and Update
	/// stops building rows at this value.
	/// </summary>
	private int listLength;
	/// <summary>
	/// Next row Update will build. It is reset to 0 on every tab switch or refresh, so a new list
	/// is built from its first row.
	/// </summary>
	private int dragonIndex;
	private bool isDragonLair; //是龙穴列表还是奖励列表
	private int leaveNum; //剩余次数
	private int maxLeaveNum; //最大次数
	private int dragonSoulNum; //化龙石的数量
	
	/// <summary>
	/// Set by a list reply and cleared by Update once all rows exist; while it stays set, Update
	/// adds one row per frame.
	/// </summary>
	private bool isGetListFromServer;
	/// <summary>
	/// Row of the pending reward claim, read by the claim reply to update that row and the stone
	/// count.
	/// </summary>
	private int getRewardIndex;
	/// <summary>
	/// Moment, on the serverTime scale, at which the next entry is restored; ConvertTime pushes it
	/// forward by howLong each time the countdown reaches zero.
	/// </summary>
	private uint serEndTime; //服务器开启的结束时间
	/// <summary>
	/// Stone price of one extra entry, shown in the buy dialog and checked against the player's
	/// stones in AddNumLeaveReq.
	/// </summary>
	private uint howMuch;
	/// <summary>
	/// Ticks of one second between automatic entry refills.
	/// </summary>
	private uint howLong;
	
	/// <summary>
	/// Row objects kept by index so reply handlers can reach the clicked row; a row index must stay
	/// below the array length of 60.
	/// </summary>
	private UIListItem[] m_lstItemAddDragonLair = new UIListItem[60];
	private UIListItem[] m_lstItemAddReward = new UIListItem[60];

	/// <summary>
	/// -1 means no entry is pending. The index stays set while the buy dialog is open, so a
	/// successful purchase can retry the same lair.
	/// </summary>
	private int enterDragonIndex = -1; //点击进入的龙穴Index
	
	void Start()
	{
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_BuyLairTimesRelt>(CMsg_GTC_BuyLairTimesReltCallback);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_DragonAwardListRelt>(CMsg_GTC_DragonAwardListReltCallback);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_DragonLairListRelt>(CMsg_GTC_DragonLairListReltCallback);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EnterDrangonLairRelt>(CMsg_GTC_EnterDrangonLairReltCallback);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_GetDragonAwardRelt>(CMsg_GTC_GetDragonAwardReltCallback);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ServersTimeRelt>(CMsg_GTC_ServersTimeReltCallback);

		dragonIndex = 0; //默认第一次打开是详情列表
		isDragonLair = true;

		BtnReturnIndex.SetValueChangedDelegate(ReturnIndexClick);
		BtnDragonLair.SetValueChangedDelegate(OpenDragonLairClick);
		BtnReward.SetValueChangedDelegate(OpenRewardClick);
		BtnReflush.SetValueChangedDelegate(OnReflushClick);
		BtnAddNumLeave.SetValueChangedDelegate(AddNumLeaveClick);
		BtnTalentDevelop.SetValueChangedDelegate(GotoTalentDevelop);
		// Parameter template 1 supplies the price (Parameter48), the refill interval (Parameter47)
		// and the entry cap (Parameter49).
		ParameterTemplate parameterTemplate = DataManager.GetParameter(1);
		howMuch = parameterTemplate.Parameter48;
		howLong = parameterTemplate.Parameter47;
		maxLeaveNum = (int)parameterTemplate.Parameter49;
		MaxNumLeaveTxt.text = "/" + maxLeaveNum;
		//请求龙穴列表
		CMsg_CTG_DragonLairListReq dragonList = new CMsg_CTG_DragonLairListReq();
		NetworkMaster.Instance.SendMsg( dragonList );
		//连接服务器，获取服务器时间
		CMsg_CTG_ServersTimeReq getSerTime = new CMsg_CTG_ServersTimeReq();
		NetworkMaster.Instance.SendMsg(getSerTime);
		//数据请求回来之前给个默认值
		serEndTime = serverTime + 1000;
	}
	//请求龙穴列表回调
	private void CMsg_GTC_DragonLairListReltCallback( string peerID, CMsg_GTC_DragonLairListRelt message )
	{
		// The lair list reply replaces the entry count, the stone total and the list; Update then
		// builds rows starting from dragonIndex.
		m_listDragonLairs = null;
		// The reply's m_uTimes becomes the refill moment the countdown targets.
		serEndTime = message.m_uTimes;
		leaveNum = (int)message.m_uEnterTimes;
		NumLeaveTxt.text = "" + leaveNum;
		dragonSoulNum = (int)message.m_uDrangonNum;
		NumDragonSoul.text = dragonSoulNum.ToString();
		listLength = message.m_ubCount;
		m_listDragonLairs = message.m_SDrangonLairInfos;
		isGetListFromServer = true;
		// The guard keeps repeated list replies from stacking extra tickers; each extra ticker
		// would advance serverTime one more second per second.
		if (!IsInvoking ("ShowOpeningTime")) {
			InvokeRepeating("ShowOpeningTime",0,1);
		}
	}
	//领取奖励列表回调
	private void CMsg_GTC_DragonAwardListReltCallback( string peerID, CMsg_GTC_DragonAwardListRelt message )
	{
		// The reward reply fills only the reward array, but it overwrites listLength, so the lair
		// tab's length is replaced until its next reply.
		m_listDragonAwards = null;
		dragonSoulNum = (int)message.m_uDrangonNum;
		NumDragonSoul.text = dragonSoulNum.ToString();
		listLength = message.m_ubCount;
		m_listDragonAwards = message.m_SDrangonAwardInfos;
		isGetListFromServer = true;
	}
	//进入龙穴回调
	private void CMsg_GTC_EnterDrangonLairReltCallback(string peerID, CMsg_GTC_EnterDrangonLairRelt message)
	{
		// On success the local entry count drops by one, and the fight setup in BoxingDataSeting
		// is filled from the lair row at enterDragonIndex before the state changes.
		if (message.m_uResult == 1) {//1成功 0失败
			leaveNum--;
			NumLeaveTxt.text = "" + leaveNum;
			BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.DragonLair;
			BoxingDataSeting.Instance.enemys.Add(1);
			BoxingDataSeting.Instance.enemys.Add(0);
			//卡牌配置
			CopyServerTemplate copyServerTemplate = DataManager.GetCopyServer (9005);
			BoxingDataSeting.Instance.cardsType.Add ((int)copyServerTemplate.vessel1);
			BoxingDataSeting.Instance.cardsType.Add ((int)copyServerTemplate.vessel2);
			BoxingDataSeting.Instance.cardsType.Add ((int)copyServerTemplate.vessel3);
			BoxingDataSeting.Instance.cardsType.Add ((int)copyServerTemplate.vessel4);
			BoxingDataSeting.Instance.cardsType.Add ((int)copyServerTemplate.vessel5);
			BoxingDataSeting.Instance.cardsType.Add ((int)copyServerTemplate.vessel6);
			
			SDrangonLairInfo dragonLairInfo = m_listDragonLairs [enterDragonIndex];
			Debug.Log (dragonLairInfo.m_unDrangonBossID);
			Debug.Log (dragonLairInfo.m_unDrangonHP);
			Debug.Log (dragonLairInfo.m_unCurDrangonHP);
			//卡牌信息
			MonsterTemplate monster = new MonsterTemplate ();
			monster.assetID = dragonLairInfo.m_unDrangonBossID;
			// The boss name comes from the lair template keyed by the lair's level; the skills
			// come from the asset skill template keyed by the boss ID.
			DragonLairTemplate dragonLairTemplate = DataManager.GetDragonLairTemplate(dragonLairInfo.m_unDrangonLevel);
			monster.MonsterName = TextManager.Instance.GetString((int)dragonLairTemplate.BossName);
			monster.type = 2;
			monster.level = (byte)dragonLairInfo.m_uLevel;
			monster.HP = dragonLairInfo.m_unDrangonHP;
			monster.attack = dragonLairInfo.m_unAttack;
			
			AssetSkillTemplate assetSkillTemplate = DataManager.GetAssetSkillTemplate(dragonLairInfo.m_unDrangonBossID);
			monster.skillID1 = assetSkillTemplate.skillID1;
			monster.skillID2 = assetSkillTemplate.skillID2;
			monster.skillID3 = assetSkillTemplate.skillID3;
			monster.copygold = dragonLairInfo.m_unHavaGold;
			
			// Cleared first so the fight receives exactly this one enemy entry.
			BoxingDataSeting.Instance.enemyMessageList.Clear();
			BoxingDataSeting.Instance.enemyMessageList.Add(monster);
			
			BoxingDataSeting.Instance.curEnemyHP = (int)dragonLairInfo.m_unCurDrangonHP;
			BoxingDataSeting.Instance.totalEnemyHP = (int)dragonLairInfo.m_unDrangonHP;
			BoxingDataSeting.Instance.CopyID = (int)dragonLairInfo.m_unDrangonID;
			BoxingDataSeting.Instance.DragonQuality = (int)dragonLairInfo.m_unDrangonLevel;
			// enterDragonIndex must still hold the row here; it is cleared next so later buy
			// replies don't retry this lair.
			Debuger.Deb.Log("进入龙穴：" + m_listDragonLairs[enterDragonIndex].m_unDrangonID);
			enterDragonIndex = -1;
			// With a friend or a pet set, the role position panel is shown and the UI locked
			// instead of going straight to the fight state.
			if(BoxingDataSeting.Instance.friendMessage.m_unRoleID!=0||PlayerDataCtrl.Instance.curPet.m_uID!=0){
				NetworkShowCtrl.instance.rolePos.gameObject.SetActive(true);
				LockUICtrl.Instance.LockUI();
				NetworkShowCtrl.instance.rolePos.SetData(PlayerDataCtrl.Instance.pos);
			}else{
				GameMaster.Instance.GetFSM().ChangeState(Game_FightState.Instance());
			}
		} else { //进入龙穴失败
			Debuger.Deb.Log("进入龙穴失败");
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(999), true);
			// The failure path re-enables the clicked row through EnterFalse and clears the
			// pending index.
			m_lstItemAddDragonLair[enterDragonIndex].GetComponent<DragonLairItem>().EnterFalse();
			enterDragonIndex = -1;
		}
	}
	//领取奖励回调
	private void CMsg_GTC_GetDragonAwardReltCallback(string peerID, CMsg_GTC_GetDragonAwardRelt message)
	{
		if (message.m_uResult == 1) { //1成功 0失败
			Debuger.Deb.Log("领取奖励：" + m_listDragonAwards[getRewardIndex].m_unAwardID);
			// The award amount is added locally to the stone count instead of requesting a new
			// list, and the row then shows as claimed.
			dragonSoulNum += (int)m_listDragonAwards[getRewardIndex].m_unDrangonNum;
			NumDragonSoul.text = "X" + dragonSoulNum;
			m_lstItemAddReward[getRewardIndex].GetComponent<DragonLairRewardItem>().GetReward();
		} else {
			Debuger.Deb.Log("领取奖励失败");
			m_lstItemAddReward[getRewardIndex].GetComponent<DragonLairRewardItem>().GetRewardFalse();
		}
	}
	//增加进入龙穴次数回调
	private void CMsg_GTC_BuyLairTimesReltCallback(string peerID, CMsg_GTC_BuyLairTimesRelt message)
	{
		if (message.m_uResult == 1) { //1成功 0失败
			AddNumLeaveBox.gameObject.SetActive(false);
			Debuger.Deb.Log("购买次数成功");
			// AddLeaveTime adds one entry; the count is not checked against maxLeaveNum here.
			AddLeaveTime();
			// A pending index means the dialog was opened from ClickEnterDragonLair with no
			// entries left. For example, leaveNum goes from 0 to 1, so the retry passes the check
			// and sends the enter request.
			if (enterDragonIndex != -1) {
				ClickEnterDragonLair(enterDragonIndex);
			}
		} else {
			Debuger.Deb.Log("购买次数失败");
		}
	}
	//获取服务器时间回调
	private void CMsg_GTC_ServersTimeReltCallback(string peerID, CMsg_GTC_ServersTimeRelt message)
	{
		// Overwrites the local clock; SetTime keeps counting up from this value.
		serverTime = message.m_unServersTime;
	}
	//点击主菜单按钮
	public void ReturnIndexClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		GameMaster.Instance.GetFSM().ChangeState(Game_MainMenuState.Instance());
	}
	//点击切换到打开状态
	public void OpenDragonLairClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		// Both lists are cleared and dragonIndex is reset, so the incoming lair reply builds rows
		// from index 0.
		m_RewardList.ClearList(true);
		m_DragonLairList.ClearList(true);
		BtnTalentDevelop.gameObject.SetActive(false);
		BtnDragonLair.gameObject.SetActive(false);
		BtnDragonLairActive.SetActive(true);
		BtnReward.gameObject.SetActive(true);
		BtnRewardActive.SetActive(false);
		NumLeave.SetActive(true);
		isDragonLair = true;
		dragonIndex = 0;

		CMsg_CTG_DragonLairListReq dragonList = new CMsg_CTG_DragonLairListReq();
		NetworkMaster.Instance.SendMsg( dragonList );
	}
	
	public void AddNumLeaveClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		string temp = howMuch.ToString ();
		AddNumLeaveBox.gameObject.SetActive(true);
		// Message 994 is formatted with the price and has its square brackets stripped; the dialog
		// receives this manager for its callbacks.
		AddNumLeaveBox.SetData(TextManager.Instance.GetString(994,new string[]{temp},1).Replace("[","").Replace("]",""),this);
	}

	public void GotoTalentDevelop(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		GameMaster.Instance.GetFSM().ChangeState(Game_Talent.Instance());
	}

	public void AddNumLeaveReq()
	{
		// With too few stones, the stone purchase panel opens and no request is sent.
		if (PlayerDataCtrl.Instance.m_unStone < howMuch) {
			NetworkShowCtrl.instance.ShowBuyStonePlane();
		} else {
			CMsg_CTG_BuyLairTimesReq buyTimes = new CMsg_CTG_BuyLairTimesReq();
			NetworkMaster.Instance.SendMsg( buyTimes );
		}
	}

	public void CancelAddNumLeave()
	{
		// Closing the dialog after a blocked entry re-enables that row and drops the pending
		// index.
		if (enterDragonIndex != -1) {
			m_lstItemAddDragonLair[enterDragonIndex].GetComponent<DragonLairItem>().EnterFalse();
			enterDragonIndex = -1;
		}
	}

	public void AddLeaveTime()
	{
		// No cap check here; ConvertTime checks maxLeaveNum before calling this.
		leaveNum ++;
		NumLeaveTxt.text = "" + leaveNum;
	}
	//点击切换到奖励状态
	public void OpenRewardClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		m_RewardList.ClearList(true);
		m_DragonLairList.ClearList(true);
		BtnTalentDevelop.gameObject.SetActive(true);
		BtnDragonLair.gameObject.SetActive(true);
		BtnDragonLairActive.SetActive(false);
		BtnReward.gameObject.SetActive(false);
		BtnRewardActive.SetActive(true);
		NumLeave.SetActive(false);
		isDragonLair = false;
		dragonIndex = 0;

		CMsg_CTG_DragonAwardListReq dragonList = new CMsg_CTG_DragonAwardListReq();
		NetworkMaster.Instance.SendMsg( dragonList );
	}
	//点击刷新
	public void OnReflushClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		// The coroutine, started by name, keeps the button disabled for one second to stop rapid
		// repeated requests.
		StartCoroutine("SafeBtnReflush");
		m_RewardList.ClearList(true);
		m_DragonLairList.ClearList(true);
		dragonIndex = 0;
		// isDragonLair picks which list to request again, matching the active tab.
		if (isDragonLair == true) {
			CMsg_CTG_DragonLairListReq dragonList = new CMsg_CTG_DragonLairListReq();
			NetworkMaster.Instance.SendMsg( dragonList );
		} else {
			CMsg_CTG_DragonAwardListReq dragonList = new CMsg_CTG_DragonAwardListReq();
			NetworkMaster.Instance.SendMsg( dragonList );
		}
	}
	
	//防连点
	private IEnumerator SafeBtnReflush() {
		BtnReflush.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		
		yield return new WaitForSeconds(1.0f);
		
		BtnReflush.SetControlState(UIButton.CONTROL_STATE.NORMAL);
	}

	public void ClickEnterDragonLair(int index)
	{
		// The index is saved before the count check, so a purchase reply or a cancel can find this
		// row.
		enterDragonIndex = index;
		// With no entries left, the buy dialog opens instead, with the same text as
		// AddNumLeaveClick.
		if (leaveNum < 1) {
			string temp = howMuch.ToString ();
			AddNumLeaveBox.gameObject.SetActive(true);
			AddNumLeaveBox.SetData(TextManager.Instance.GetString(994,new string[]{temp},1).Replace("[","").Replace("]",""),this);
			return;
		}
		//发送进入龙穴的消息
		CMsg_CTG_EnterDrangonLairReq enterDragonLair = new CMsg_CTG_EnterDrangonLairReq();
		enterDragonLair.m_uDragonId = m_listDragonLairs[index].m_unDrangonID;
		NetworkMaster.Instance.SendMsg( enterDragonLair );
	}

	public void ClickGetReward(int index)
	{
		// Saved for the claim reply, which updates this row.
		getRewardIndex = index;
		CMsg_CTG_GetDragonAwardReq getAward = new CMsg_CTG_GetDragonAwardReq();
		getAward.m_uDragonAwardId = m_listDragonAwards[index].m_unAwardID;
		NetworkMaster.Instance.SendMsg( getAward );
	}

	public void ShowOpeningTime()
	{
		// SetTime runs on every tick, even at full count, so serverTime keeps advancing; the timer
		// label is hidden only while leaveNum is at or above maxLeaveNum.
		NumLeaveTime.text = SetTime(serEndTime);
		if (leaveNum >= maxLeaveNum) {
			if (NumLeaveTime.gameObject.activeInHierarchy == true) {
				NumLeaveTime.gameObject.SetActive(false);
			}
		} else {
			if (NumLeaveTime.gameObject.activeInHierarchy == false) {
				NumLeaveTime.gameObject.SetActive(true);
			}
		}
	}

	public string SetTime(uint endTime)
	{
		// One increment per call; ShowOpeningTime calls this once per second.
		serverTime ++;
		if (leaveNum >= maxLeaveNum) {
			return "00:00:00";
		} else {
			return ConvertTime(endTime,serverTime);
		}
	}
	//num为次数恢复时间;serTime为服务器上当前时间
	private string ConvertTime(uint num ,uint serTime){
		// The uint subtraction wraps when serTime passes num; for gaps under about 2^31 the int
		// cast gives a negative value, which is clamped to 0.
		int value = (int)(num-serTime);
		
		if (value < 0) {
			value = 0;
		}
		
		// Example: value 3725 gives hour 1, minute 2 and second 5, shown as 01:02:05. Hours are
		// taken modulo 86400, so 90061 also shows 01:01:01.
		int second = (int)value%(86400)%60;
		int minute = (int)value%(3600) / 60;
		int hour = (int)value%(86400)/3600;
		
		// At zero, the next refill is scheduled howLong ahead of the local clock, and one entry is
		// added if below the cap. For example, serverTime 5000 and howLong 1800 give serEndTime
		// 6800.
		if (hour == 0 && minute == 0 && second == 0) {
			serEndTime = serverTime + howLong;
			if (leaveNum < maxLeaveNum) {
				AddLeaveTime();
			}
		}
		
		return hour.ToString("D2")+":"+minute.ToString("D2")+":"+second.ToString("D2");
	}

	void Update()
	{
		// Rows are created one per frame rather than all at once; once dragonIndex reaches
		// listLength, the flag drops.
		if(isGetListFromServer){
			if(isDragonLair == true){
				if (dragonIndex < listLength) {
					m_lstItemAddDragonLair[dragonIndex] = m_DragonLairList.CreateItem(m_DragonLairItem,dragonIndex) as UIListItem;
					m_lstItemAddDragonLair[dragonIndex].GetComponent<DragonLairItem>().SetData(m_listDragonLairs[dragonIndex],this,dragonIndex);
					dragonIndex ++;
				} else{
					isGetListFromServer = false;
				}

				// The tip is reset every frame while building: text 1265 for an empty lair list,
				// blank otherwise.
				if (listLength == 0) {
					tips.originalWord = TextManager.Instance.GetString(1265);
					tips.isChangeLine = true;
				} else {
					tips.originalWord = "";
					tips.isChangeLine = true;
				}
			} else {
				if (dragonIndex < listLength) {
					m_lstItemAddReward[dragonIndex] = m_RewardList.CreateItem(m_RewardItem,dragonIndex) as UIListItem;
					m_lstItemAddReward[dragonIndex].GetComponent<DragonLairRewardItem>().SetData(m_listDragonAwards[dragonIndex],this,dragonIndex);
					dragonIndex ++;
				} else{
					isGetListFromServer = false;
				}

				// Same for the reward list, with text 1266 when it is empty.
				if (listLength == 0) {
					tips.originalWord = TextManager.Instance.GetString(1266);
					tips.isChangeLine = true;
				} else {
					tips.originalWord = "";
					tips.isChangeLine = true;
				}
			}
		}
	}

	void OnDestroy()
	{
		// Handlers are removed so replies arriving after destruction don't reach this component;
		// the countdown tick is cancelled too.
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_BuyLairTimesRelt>(CMsg_GTC_BuyLairTimesReltCallback);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_DragonAwardListRelt>(CMsg_GTC_DragonAwardListReltCallback);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_DragonLairListRelt>(CMsg_GTC_DragonLairListReltCallback);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EnterDrangonLairRelt>(CMsg_GTC_EnterDrangonLairReltCallback);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_GetDragonAwardRelt>(CMsg_GTC_GetDragonAwardReltCallback);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ServersTimeRelt>(CMsg_GTC_ServersTimeReltCallback);

		if (IsInvoking ("ShowOpeningTime")) {
			CancelInvoke("ShowOpeningTime");
		}
	}
}
