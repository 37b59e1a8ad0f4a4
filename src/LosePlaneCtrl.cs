/*
 * Runs the panel shown after a lost fight. Start registers three network callbacks, wires the
 * buttons, starts a blinking strengthen hint, and schedules SendMsg. SendMsg reports the fight to
 * the server, sets which buttons are usable, and lays out icons for the enemy's equips, pets and
 * items. The battle-result reply fills the gold, friend and award texts from gameRunTimeCtrl's
 * gold totals and then resets them. In Copy fights the restart button sends a rebegin request. Its
 * success reply asks for the copy's drop list, whose reply stores the lists in BoxingDataSeting
 * and restarts the run.
 */
using UnityEngine;
using System.Collections.Generic;

public class LosePlaneCtrl : MonoBehaviour {

    /// <summary>
    /// Source of the combat totals read here: gold counters, killed enemy IDs, the enemy's drops
    /// and random task state; its ReStart begins a new run.
    /// </summary>
    public NewGameRunTimeCtrl gameRunTimeCtrl;

    /// <summary>
    /// Template that OnLookEnemyClick copies under DuishouAnchor to show the opponent's details.
    /// </summary>
    public GameObject enemyInfo;

    /// <summary>
    /// button1 opens the opponent's details and button2 restarts; SendMsg disables both, then
    /// enables them again according to the battle type.
    /// </summary>
    public UIButton button1;
    public UIButton button2;

    //退出按钮
    public UIButton quitButton;
    /// <summary>
    /// Shares OnButtonQuitClick with quitButton, so both leave the panel the same way.
    /// </summary>
    public UIButton closeButton;

    /// <summary>
    /// getQMName and getQMNum show the helper's name and relation gain; the battle-result reply
    /// clears them when no friend fought.
    /// </summary>
    public TextMesh getQMName;
    public TextMesh getQMNum;
    public TextMesh getGoldNum;
    /// <summary>
    /// Shows totalUseGold, the gold spent during the fight.
    /// </summary>
    public TextMesh loseGoldNum;
    /// <summary>
    /// Shows m_unLoseGold as returned by the server, not a local total.
    /// </summary>
    public TextMesh PunishNum;
    /// <summary>
    /// Shown for Copy fights and hidden again whenever the friend earned no gold.
    /// </summary>
    public TextMesh friendText;
    public TextMesh friendNum;

    public Transform DuishouAnchor;
    public Transform tipsWinAnchor;
    //显示提示的文字
    public GameObject adviceText;

    public GameObject equipsCont;
    /// <summary>
    /// Slots for drop icons, filled in order by SendMsg; it needs at least as many entries as the
    /// enemy has equips, pets and items together.
    /// </summary>
    public List<Transform> equips = new List<Transform>();

    /// <summary>
    /// Cleared by the first restart click, so later clicks send nothing.
    /// </summary>
    public bool canChoose = true;

    #region 强化功能

    public UIButton btnStrong;
    /// <summary>
    /// Toggled on and off by StrongTwinkleHandle.
    /// </summary>
    public GameObject strongTwinklePic;

    #endregion

    #region 获得经验物品

    /// <summary>
    /// Hidden until the battle-result reply finds an award with a nonzero count.
    /// </summary>
    public GameObject expObj;
    public Transform itemPos;
    public TextMesh expNum;

    #endregion

    /// <summary>
    /// Icons created by SendMsg, kept so OnReStartClick can destroy them before the next fight.
    /// </summary>
    List<GameObject> tempObj = new List<GameObject>();

	// Use this for initialization
	void Start () {
        // OnDestroy removes these same three handlers when the panel goes away.
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_BattleResultRelt>(CMsg_GTC_BattleResultReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ReBeginBattleRelt>(CMsg_GTC_ReBeginBattleReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipDropListRelt>(CMsg_GTC_EquipDropListReltCallBack));
        quitButton.SetValueChangedDelegate(OnButtonQuitClick);
        button1.SetValueChangedDelegate(OnLookEnemyClick);
        button2.SetValueChangedDelegate(OnReStartClick);
        closeButton.SetValueChangedDelegate(OnButtonQuitClick);
        btnStrong.SetValueChangedDelegate(BtnStrongClick);

        // The advice text's line-wrapping component takes its words from the string table.
        adviceText.GetComponent<TextChangeLine>().originalWord = TextManager.Instance.GetString(977);

        ExcuteStrongTwinkle();

        // SendMsg cancels this repeat on its first run, so this timer sends the report once, half
        // a second after Start.
        InvokeRepeating("SendMsg", 0.5f, 0.5f);
    }
	
	// Update is called once per frame
	void Update () {
	  
	}

    /// <summary>
    /// Unregisters the callbacks from Start, so replies that arrive later do not reach a destroyed
    /// panel.
    /// </summary>
    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_BattleResultRelt>(CMsg_GTC_BattleResultReltCallBack));
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ReBeginBattleRelt>(CMsg_GTC_ReBeginBattleReltCallBack));
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipDropListRelt>(CMsg_GTC_EquipDropListReltCallBack));
    }

    #region 强化页面点击

    void BtnStrongClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        // Spawns the tips window under this panel at tipsWinAnchor's position.
        MelreriaTools.IR(MelreriaTools_PathMgr.TipsWinPath, this.transform, tipsWinAnchor.position, false);
    }

    #endregion
    
    #region 强化闪烁

    /// <summary>
    /// Cancels any running blink first. With two repeats running, the picture would flip twice per
    /// tick and seem to stop blinking.
    /// </summary>
    void ExcuteStrongTwinkle()
    {
        if (IsInvoking("StrongTwinkleHandle"))
        {
            CancelInvoke("StrongTwinkleHandle");
        }

        InvokeRepeating("StrongTwinkleHandle", 0f, 0.3f);
    }

    void StrongTwinkleHandle()
    {
        // Flipping every 0.3 seconds leaves the picture on for 0.3 seconds and off for 0.3
        // seconds.
        strongTwinklePic.SetActive(!strongTwinklePic.activeSelf);
    }

    #endregion
    
    #region 发包

    /// <summary>
    /// Builds the fight report from BoxingDataSeting and gameRunTimeCtrl, sends it, and then places
    /// the drop icons.
    /// </summary>
    public void SendMsg()
    {
        // Stops the repeat set up in Start, so the report is not sent every half second.
        if (IsInvoking("SendMsg"))
        {
            CancelInvoke("SendMsg");
        }

        CMsg_CTG_BattleResultReq req = new CMsg_CTG_BattleResultReq();
        req.m_unBattleType = (byte)BoxingDataSeting.Instance.currentType;
        // Only Copy, Guider and DragonLair carry a copy ID; the same rule is applied again further
        // down.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
        {
            req.m_unCopyID = (uint)BoxingDataSeting.Instance.CopyID;
        }
        else
        {
            req.m_unCopyID = 0;
        }

        // Copy enables only restart. Challenge and Plunder enable only the enemy view. Every other
        // type keeps both buttons disabled.
        button1.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        button2.SetControlState(UIButton.CONTROL_STATE.DISABLED);

        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
        {
            friendText.gameObject.SetActive(true);
            button2.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }

        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Challenge || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Plunder)
        {
            friendText.gameObject.SetActive(false);
            button1.SetControlState(UIButton.CONTROL_STATE.NORMAL);
            button2.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }

        // IDs of the enemies killed during the fight.
        req.m_unCopyIDs = gameRunTimeCtrl.combatAnimationManager.enemyDeathID;

        // Copy and Guider send monster1's ID. DragonLair puts DragonQuality in the same field.
        // Other types send 0.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {

            req.m_unMonsterID = gameRunTimeCtrl.combatDataManager.monster1.MonsterID;

        }
        else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
        {
            req.m_unMonsterID = (uint)BoxingDataSeting.Instance.DragonQuality;            
        }
        else
        {
            req.m_unMonsterID = 0;
        }

        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
        {
            // Only DragonLair fights fill the hit count; other types leave the field unset.
            req.m_unAttackNum = (uint)gameRunTimeCtrl.hpCtrl.enemy1TotalHitNum;
        }
        req.m_unUsedGold = (uint)gameRunTimeCtrl.goldCtrl.totalUseGold;

        // Total gold gained, the same sum shown later in getGoldNum. For example, 30 box gold plus
        // 120 hit gold gives 150.
        req.m_unGetGold = (uint)(gameRunTimeCtrl.goldCtrl.totalGetBoxGold +
                          gameRunTimeCtrl.goldCtrl.totalPlayerHitEnemyGold);

        req.m_unFriednUsedGold = (uint)gameRunTimeCtrl.goldCtrl.totalFriendHitEnemyGold;

        friendNum.text = gameRunTimeCtrl.goldCtrl.totalFriendHitEnemyGold.ToString();

        // A friend who earned no gold hides friendText, even after a Copy fight showed it above.
        if (gameRunTimeCtrl.goldCtrl.totalFriendHitEnemyGold == 0)
        {
            friendText.gameObject.SetActive(false);
        }

        // This panel always reports result 0.
        req.m_uResult = 0;

        req.m_unAttackID = (uint)PlayerDataCtrl.Instance.m_unRoleID;

        // Copy, Guider, Boss and DragonLair send defender 0; other types send the enemy role's ID.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider
            || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
        {
            req.m_unDefenceID = 0;
        }
        else
        {
            req.m_unDefenceID = BoxingDataSeting.Instance.enemyRoleMessages.m_unRoleID;
        }

        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
        {
            // For Copy and DragonLair the invite ID is the friend's role ID, which is 0 when no
            // friend joined. Other types use ivliteID.
            if (BoxingDataSeting.Instance.friendMessage.m_unRoleID != 0)
            {
                req.m_unIvliteID = BoxingDataSeting.Instance.friendMessage.m_unRoleID;
            }
            else
            {
                req.m_unIvliteID = 0;
            }
        }
        else
        {
            req.m_unIvliteID = BoxingDataSeting.Instance.ivliteID;
        }

        // Names are sent empty for Copy, Guider and DragonLair. Other types send the player and
        // enemy names.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
        {
            req.m_szAttackName = "";
            req.m_szDefenceName = "";
            req.m_szIvliteName = "";
            req.m_unCopyID = (uint)BoxingDataSeting.Instance.CopyID;
        }
        else
        {
            req.m_szAttackName = PlayerDataCtrl.Instance.m_strName;
            req.m_szDefenceName = BoxingDataSeting.Instance.enemyRoleMessages.m_szName;

            req.m_szIvliteName = "";

            req.m_unCopyID = 0;
        }

        if (BoxingDataSeting.Instance.isTriggerRandomTask)
        {
            // The task state is filled only when a random task was triggered in this fight.
            req.m_uTaskState = gameRunTimeCtrl.randomTaskMgr.GetRandomTaskResult();
        }

        //额外发送出战宝宝，因为如果敌人是宝宝，显示敌我的时候会显示错乱
        if (BoxingDataSeting.Instance.friendMessage.m_unRoleID == 0)
        {
            // The pet UID is sent only when no friend joined.
            req.m_uPetUID = PlayerDataCtrl.Instance.curPet.m_uID;
        }

        Debuger.Deb.Log("失败发包");

        NetworkMaster.Instance.SendMsg(req);

        // The icon prefab is loaded once and reused by all three loops. i carries across the
        // loops, so 2 equips, 1 pet and 1 item fill slots 0, 1, 2 and 3 in that order.
        GameObject equip = Resources.Load("Equip/EquipsIcon") as GameObject;
        int i = 0;
        foreach (SEquipItem _equip in gameRunTimeCtrl.enemyEquipCtrl.equips)
        {
            GameObject tempEquip = Instantiate(equip, equips[i].position, Quaternion.identity) as GameObject;
            tempEquip.GetComponent<OneEquipInBagCtrl>().ShowEquip(_equip);
            tempEquip.transform.parent = equips[i];
            // Recorded so a restart can destroy the icon.
            tempObj.Add(tempEquip);
            i++;
        }
        foreach (SPetInfo pet in gameRunTimeCtrl.enemyEquipCtrl.pets)
        {
            GameObject tempPet = Instantiate(equip, equips[i].position, Quaternion.identity) as GameObject;
            tempPet.GetComponent<OneEquipInBagCtrl>().ShowPet(pet);
            tempPet.transform.parent = equips[i];
            tempObj.Add(tempPet);
            i++;
        }
        foreach (SItemInfo item in gameRunTimeCtrl.enemyEquipCtrl.items)
        {
            GameObject tempItem = Instantiate(equip, equips[i].position, Quaternion.identity) as GameObject;
            tempItem.GetComponent<OneEquipInBagCtrl>().ShowItem(item);
            tempItem.transform.parent = equips[i];
            tempObj.Add(tempItem);
            i++;
        }
    }

    #endregion

    #region 重挑 回包

    /// <summary>
    /// Only result 1 acts. It drops the old helper and, for Copy, asks for the copy's drop list;
    /// that reply is what restarts the fight. Any other result does nothing.
    /// </summary>
    public void CMsg_GTC_ReBeginBattleReltCallBack(string peerId, CMsg_GTC_ReBeginBattleRelt message)
    {
        //succeed
        if (message.m_uResult == 1)
        {

            // Replaces the helper data with a new instance, so the retry does not reuse the last
            // friend.
            BoxingDataSeting.Instance.friendMessage = new SBoxingRoleMsg();

            if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
            {
                CMsg_CTG_EquipDropListReq equipDropList = new CMsg_CTG_EquipDropListReq();
                equipDropList.m_unCopyID = (uint)BoxingDataSeting.Instance.CopyID;
                NetworkMaster.Instance.SendMsg(equipDropList);

            }
        }
        //fail
        else
        {

        }
    }

    #endregion

    #region 战斗结果回包

    /// <summary>
    /// Fills the result texts when the server answers the fight report, then resets the gold
    /// counters.
    /// </summary>
    public void CMsg_GTC_BattleResultReltCallBack(string peerId, CMsg_GTC_BattleResultRelt message)
    {
        // Moves the plunder tutorial on when it is waiting at its fighting step.
        if (GuiderManager.Instance.level10PlunderGuider == GuiderManager.Level10PlunderGuider.fighting)
        {
            GuiderManager.Instance.NextGuider();
        }

        if (gameRunTimeCtrl.combatDataManager.friend != null)
        {
            // Shows the relation gain and friend gold with a plus sign. The name line is formatted
            // from string 37, with the friend's name as its only argument.
            getQMNum.text = "+" + message.m_unRelation.ToString();
            string[] friendInfo = new string[1];
            friendNum.text = "+" + gameRunTimeCtrl.goldCtrl.totalFriendHitEnemyGold;
            friendInfo[0] = BoxingDataSeting.Instance.friendMessage.m_szName;

            getQMName.text = TextManager.Instance.GetString(37, friendInfo, 1);
        }
        else
        {
            friendNum.text = "";
            getQMNum.text = "";
            getQMName.text = "";
        }

        getGoldNum.text = (gameRunTimeCtrl.goldCtrl.totalGetBoxGold +
                          gameRunTimeCtrl.goldCtrl.totalPlayerHitEnemyGold).ToString();

        loseGoldNum.text = gameRunTimeCtrl.goldCtrl.totalUseGold.ToString();

        PunishNum.text = message.m_unLoseGold.ToString();

        // Must stay after the texts above, which read the totals this clears.
        gameRunTimeCtrl.goldCtrl.ReSet();


        // Reads exactly three award entries. Each award with a nonzero count loads its prefab by
        // ID (ID 5 gives "Items/Item5") at itemPos. expNum keeps the count of the last such award.
        for (int i = 0; i < 3; i++ )
        {
            if (message.m_unAwards[i].m_unAwardNum > 0)
            {
                expObj.SetActive(true);
                GameObject item = Resources.Load("Items/Item" + message.m_unAwards[i].m_unAwardID) as GameObject;
                GameObject tempItem = Instantiate(item, itemPos.position, Quaternion.identity) as GameObject;
                tempItem.transform.parent = itemPos.transform;
                expNum.text = message.m_unAwards[i].m_unAwardNum.ToString();
            }
        }
    }

    #endregion

    #region 点击退出按钮
    public void OnButtonQuitClick(IUIObject obj)
    {
        // Moves the plunder tutorial on when it is at its fight-over step.
        if (GuiderManager.Instance.level10PlunderGuider == GuiderManager.Level10PlunderGuider.fightOver)
        {
            GuiderManager.Instance.NextGuider();
        }

        // Picks the game state to return to by battle type; types not listed change no state.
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
            case BoxingDataSeting.BoxingType.DragonLair:

                // DragonLair returns to the lair only when the previous state was the lair;
                // otherwise it goes to the levels state.
                if( GameMaster.Instance.GetFSM().PreviousState() == Game_DragonLairState.Instance())
                {
                    GameMaster.Instance.GetFSM().ChangeState(Game_DragonLairState.Instance());
                }
                else
                {
                    GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
                }

                break;
        }
        // Runs for every type, after the state change.
        BoxingDataSeting.Instance.ClearData();
        
    }
    #endregion

    #region 查看对手的详细信息

    /// <summary>
    /// Opens a copy of the enemy info panel filled from enemyRoleMessages, and hides this panel's
    /// own advice text and drop icons.
    /// </summary>
    public void OnLookEnemyClick(IUIObject obj)
    {
        GameObject go = Instantiate(enemyInfo, DuishouAnchor.position, Quaternion.identity) as GameObject;
        go.SetActive(true);
        go.transform.parent = this.transform;
        // Set after parenting, so the offset is taken relative to this panel.
        go.transform.localPosition = DuishouAnchor.localPosition;
        EnemyInfo enemyInfoMsg = go.GetComponent<EnemyInfo>();

        // Field-by-field copy of the enemy role into the friend-info shape that SetData takes;
        // fashionID needs a cast to uint.
        SFriendInfo singleInfo;
        singleInfo = new SFriendInfo();


        singleInfo.m_szName=BoxingDataSeting.Instance.enemyRoleMessages.m_szName ;
        singleInfo.m_ubGiftGived = BoxingDataSeting.Instance.enemyRoleMessages.m_ubGiftGived;
        singleInfo.m_ubLevel = BoxingDataSeting.Instance.enemyRoleMessages.m_ubLevel;
        singleInfo.m_ubRaceSkillID = BoxingDataSeting.Instance.enemyRoleMessages.m_ubRaceSkillID;
        singleInfo.m_ubRemainRecruitTimes = BoxingDataSeting.Instance.enemyRoleMessages.m_ubRemainRecruitTimes;
        singleInfo.m_ubSkillOneLevel = BoxingDataSeting.Instance.enemyRoleMessages.m_ubSkillOneLevel;
        singleInfo.m_ubSkillThreeLevel = BoxingDataSeting.Instance.enemyRoleMessages.m_ubSkillThreeLevel;
        singleInfo.m_ubSkillTwoLevel = BoxingDataSeting.Instance.enemyRoleMessages.m_ubSkillTwoLevel;
        singleInfo.m_ubStage = BoxingDataSeting.Instance.enemyRoleMessages.m_ubStage;
        singleInfo.m_unAttack = BoxingDataSeting.Instance.enemyRoleMessages.m_unAttack;
        singleInfo.m_unBlood = BoxingDataSeting.Instance.enemyRoleMessages.m_unBlood;
        singleInfo.m_unMyRecruitTimes = BoxingDataSeting.Instance.enemyRoleMessages.m_unMyRecruitTimes;
        singleInfo.m_unRace = BoxingDataSeting.Instance.enemyRoleMessages.m_unRace;
        singleInfo.m_unRelationLevel = BoxingDataSeting.Instance.enemyRoleMessages.m_unRelationLevel;
        singleInfo.m_unRelationValue = BoxingDataSeting.Instance.enemyRoleMessages.m_unRelationValue;
        singleInfo.m_unRoleID = BoxingDataSeting.Instance.enemyRoleMessages.m_unRoleID;
        singleInfo.m_unUid = BoxingDataSeting.Instance.enemyRoleMessages.m_unUid;
        singleInfo.m_uSendState = BoxingDataSeting.Instance.enemyRoleMessages.m_uSendState;
        singleInfo.m_unFashionID = (uint)BoxingDataSeting.Instance.enemyRoleMessages.fashionID;
        enemyInfoMsg.SetData(singleInfo);

        // Hides the tab page and the delete button, so the copied panel shows only the opponent's
        // details.
        enemyInfoMsg.tabPage.SetActive(false);

        enemyInfoMsg.m_btnDele.gameObject.SetActive(false);

        adviceText.SetActive(false);

        equipsCont.SetActive(false);
    }

    #endregion
    #region 点击重挑
    public void OnReStartClick(IUIObject obj)
    {
        // canChoose is cleared before the type check, so a click in a non-Copy fight also uses up
        // the single restart.
        if (canChoose)
        {
            canChoose = false;

            if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
            {
                CMsg_CTG_ReBeginBattleReq reBeginReq = new CMsg_CTG_ReBeginBattleReq();
                // Rebegin requests from this panel always use type 1.
                reBeginReq.m_uType = 1;
                NetworkMaster.Instance.SendMsg(reBeginReq);

                BoxingDataSeting.Instance.friendMessage = new SBoxingRoleMsg();

                // Destroys the drop icons from SendMsg, so a new fight's icons do not stack on the
                // old ones.
                foreach (GameObject obj1 in tempObj)
                {
                    Destroy(obj1);
                }
                tempObj.Clear();
            }
        }
    }
    #endregion
    #region 回包
    /// <summary>
    /// Stores the drop list for the next fight and then restarts it; the pet list goes into both
    /// m_sPetLists and pets.
    /// </summary>
    public void CMsg_GTC_EquipDropListReltCallBack(string peerId, CMsg_GTC_EquipDropListRelt msg)
    {
        BoxingDataSeting.Instance.m_ubCount = msg.m_ubCount;
        BoxingDataSeting.Instance.m_sEquipDropLists = msg.m_sEquipDropLists;
        BoxingDataSeting.Instance.m_sPetLists = msg.m_sPetLists;
        BoxingDataSeting.Instance.m_unItemIDs = msg.m_unItemIDs;

        BoxingDataSeting.Instance.pets = msg.m_sPetLists;
        gameRunTimeCtrl.ReStart();
    }
    #endregion
}
