/*
 * Drives the main menu screen. Init registers four network reply handlers and wires the buttons
 * and equipment slots. Uninit, run from OnDestroy, removes the handlers and the equipment
 * delegates. SetShow and SetData copy badge counts, stats and timers from the PlayerDataCtrl
 * singleton into the labels, and SetShow also rebuilds the role model and the equipment slots.
 * Most buttons only raise a change flag and reset the shared parts step. Update then calls
 * MainMenuRunTime, which switches the game FSM state on the second Update after the click. Update
 * also compares the gold and month-card timestamps with serverTime to switch on awardEffect.
 */
using UnityEngine;

public class MainMenuCtrl : MonoBehaviour {

    /// <summary>
    /// Init replaces this with the FrameCtrl on the object tagged "Frame" when one exists;
    /// otherwise the inspector value stays.
    /// </summary>
    public FrameCtrl frame;

    public UIButton btnFashion;
    public UIButton btnAdvance;
    public UIButton btnSkill;
    public UIButton btnSocial;
    public UIButton btnActivity;
    public UIButton btnEquip;

    public UIButton btnPleasureHunt;
    public UIButton btnDragonLair;
    public UIButton btnPetEnter;
    public UIButton btnLingqu;
    public UIButton btnMianzhan;
    public UIButton btnYoujian;

    public UIButton btnChat;
    public UIButton btnTips;

    public GameObject fontEquip;
    public GameObject fontSkill;
    public GameObject fontAdvanced;
    public GameObject fontActivity;

    public GameObject newPicEquip;
    public GameObject newPicSkill;
    public GameObject newPicAdvanced;
    public GameObject newPicActivity;
    public GameObject newPicTips;
    public GameObject newPicPet;
    public GameObject newPicXunBao;

    public GameObject newPicFashion;
    public GameObject newPicDragonLair;
    public GameObject newPicMianZhan;

    public Transform AboutWinAnchor;
    public Transform NoticeWinAnchor;
    public Transform ClauseWinAnchor;

    /// <summary>
    /// Written once a second by ShowMianZhanTime from time1, formatted by SetTime as time left
    /// against serverTime.
    /// </summary>
    public TextMesh mianZhan;//免战
    public TextMesh lingQu;//领取
    public TextMesh dps;
    public TextMesh hp;
    public GameObject pleasureHunt;

    public GameObject youJianPic;
    public TextMesh youJianNum;

    public GameObject jinJiePic;
    public TextMesh jinJieNum;

    public GameObject jiNengPic;
    public TextMesh jiNengNum;

    public GameObject sheJiaoPic;
    public TextMesh sheJiaoNum;

    public GameObject huoDongPic;
    public TextMesh huoDongNum;

    public GameObject fastPay;

    public EffectCtrl coinEffect;
    public Transform coinStart;
    public Transform coinTarget;

    public NumCtrl numCtrl;

    public CurrentEquipCtrl weapon;
    public CurrentEquipCtrl clothes;
    public CurrentEquipCtrl accessories;

    public UI_MainMenuGuider m_mainMenuGuiderPre;//新手引导

    public Transform rolePos;//角色放置的位置
    /// <summary>
    /// Resources path prefix; SetShow appends the player's job number to it to load the default
    /// role model.
    /// </summary>
    public string rolesPath;


    public GameObject role;//角色
    public GameObject chatTwinkleIcon;//聊天图标闪烁
    public GameObject Tips;//提示
    /// <summary>
    /// Switched on by Update when gold or the month card can be claimed, and switched off again by
    /// OnLingQuClick.
    /// </summary>
    public GameObject awardEffect;//领取有礼特效框//100006
    public Settings settingsMgr;

    private UI_MainMenuGuider m_mainMenuGuider = null;
    /// <summary>
    /// Not-battle time copied from PlayerDataCtrl by SetShow and SetData, then lowered by one on
    /// each ShowMianZhanTime call.
    /// </summary>
    private int time1;
    /// <summary>
    /// Gold time from PlayerDataCtrl. Zero means nothing is pending: isCanGetGold is false and
    /// Update writes 0 here after lighting the effect.
    /// </summary>
    private int time2;
    /// <summary>
    /// Month-card time from the MonthCardRelt reply; follows the same zero-means-none rule as
    /// time2.
    /// </summary>
    private int time3ServerTime = 0;

    /// <summary>
    /// Set only by the server time reply. While it is 0, both claim checks return false and SetTime
    /// subtracts nothing.
    /// </summary>
    private int serverTime = 0;
    /// <summary>
    /// True while the role model is the job's fashion model; this stops Update from reloading that
    /// model every frame.
    /// </summary>
    bool isFashion = false;

    /// <summary>
    /// One step counter shared by every change flag below; a click puts it back to part1, and
    /// MainMenuRunTime advances it.
    /// </summary>
    Parts parts = Parts.part1;
    /// <summary>
    /// Only one of these flags is acted on at a time: MainMenuRunTime takes the first set flag in
    /// its else-if order.
    /// </summary>
    bool changeAdvance = false;
    bool changeSkill = false;
    bool changeFriends = false;
    bool changeActivity = false;
    bool changeBag = false;
    bool changeMsg = false;
    bool changePleasureHunt = false;
    bool changeDragonLair = false;
    bool changePet = false;
    bool changeChat = false;

    enum Parts
    {
        part1,
        part2,
        part3,
    }

    //============================
    void Start()
    {
        // Init must run before frame.SetShow, because Init may replace frame with the object
        // tagged "Frame".
        Init();
        frame.SetShow();
        SetShow();

        MelreriaUIDisplayStateCtrl.Instance(frame, this).CheckRefeshMainMenu();
    }

    // Update is called once per frame
    void Update()
    {
        MainMenuRunTime();
        // The fashion id is 50001 plus job × 1000, so job 2 matches 52001. The isFashion guard
        // makes this swap happen once, not every frame.
        if (!isFashion && PlayerDataCtrl.Instance.curFashion == (50001 + PlayerDataCtrl.Instance.m_byJob * 1000))
        {
            if (role != null)
            {
                Destroy(role);
            }
            GameObject r = Resources.Load("Role2.0/Fashions/" + PlayerDataCtrl.Instance.curFashion) as GameObject;
            role = Instantiate(r, rolePos.position, Quaternion.identity) as GameObject;
            // Parenting to rolePos keeps the model at the anchor; the next SetShow or swap
            // destroys it through the role field.
            role.transform.parent = rolePos;
            isFashion = true;
        }

        // Either claim being ready lights the effect once. Zeroing both timestamps makes the
        // checks false on later frames, until SetShow or SetData reload time2 from PlayerDataCtrl.
        if (isCanGetGold() || isCanGetYueKa())
        {
            awardEffect.SetActive(true);
            Debuger.Deb.LogWarning("---------------------------------------------------------------------");
            time2 = 0;
            time3ServerTime = 0;
        }
    }

    /// <summary>
    /// Needs a known time2 and a known serverTime, with time2 earlier. For example, time2 1000 and
    /// serverTime 1200 give true, while time2 0 gives false whatever the server time.
    /// </summary>
    bool isCanGetGold()
    {
        if (time2 !=0 && serverTime != 0 && time2 < serverTime)
            return true;
        return false;
    }
    /// <summary>
    /// Same rule as isCanGetGold, applied to the month-card timestamp: both values must be non-zero
    /// and the card time earlier.
    /// </summary>
    bool isCanGetYueKa()
    {
        if (time3ServerTime != 0 && serverTime != 0 && time3ServerTime < serverTime)
            return true;
        return false;
    }
    void OnDestroy()
    {
        Uninit();
    }
    //=============================
    public void Init()
    {
        // When no object carries the tag, the else branch does nothing and the inspector-assigned
        // frame is kept.
        GameObject frameObj = GameObject.FindGameObjectWithTag("Frame");
        if (frameObj != null)
        {
            frame = frameObj.GetComponent<FrameCtrl>();
        }
        else
        {
        }

        // Each handler registered here has a matching UnregistHandler in Uninit; adding a message
        // type needs both lines.
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_RoleBriefInfoRelt>(CMsg_GTC_RoleBriefInfoCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ServersTimeRelt>(CMsg_GTC_ServersTimeReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_BringGoldRelt>(CMsg_GTC_BringGoldReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_MonthCardRelt>(CMsg_GTC_MonthCardReltCallBack);

        // Most click handlers only raise a flag and reset parts; the screen change itself happens
        // later in MainMenuRunTime.
        btnAdvance.SetValueChangedDelegate(OnAdvanceClick);
        btnSkill.SetValueChangedDelegate(OnSkillClick);
        btnSocial.SetValueChangedDelegate(OnFriendsClick);
        btnActivity.SetValueChangedDelegate(OnActivityClick);
        btnEquip.SetValueChangedDelegate(OnBagClick);

        btnPleasureHunt.SetValueChangedDelegate(ChoosePleasureHunt);
        btnDragonLair.SetValueChangedDelegate(ChooseDragonLair);
        btnPetEnter.SetValueChangedDelegate(ChoosePet);
        btnLingqu.SetValueChangedDelegate(OnLingQuClick);
        btnMianzhan.SetValueChangedDelegate(OnMianZhanClick);
        btnYoujian.SetValueChangedDelegate(OnYouJianClick);
        btnFashion.SetValueChangedDelegate(OnFashionClick);

        btnChat.SetValueChangedDelegate(OnChatClick);
        btnTips.SetValueChangedDelegate(OnOpenTipsClick);

        // The reply sets serverTime. Until it arrives, countdowns are not offset and neither claim
        // check can succeed.
        CMsg_CTG_ServersTimeReq serTimeReq = new CMsg_CTG_ServersTimeReq();
        NetworkMaster.Instance.SendMsg(serTimeReq); 

        // PlayerDataCtrl calls back into GetCurEquip to refresh one slot; Uninit clears this
        // delegate.
        PlayerDataCtrl.Instance.changeCurEquip = GetCurEquip;//PlayerDataInfo
        PlayerDataCtrl.Instance.DelChatIconTwinkle = ChatIconTwinkle;
        // All three slot controls share ChooseEquip, so picking any current item opens the bag
        // screen.
        weapon.chooseDelegate = ChooseEquip;
        clothes.chooseDelegate = ChooseEquip;
        accessories.chooseDelegate = ChooseEquip;

        if (PlayerDataCtrl.Instance.isGetInitData)//第一次为初始化检查，以后是 宠物状态改变是检查
        {
            CMsg_CTG_PetFindItemReq petFindItemMsg = new CMsg_CTG_PetFindItemReq();
            NetworkMaster.Instance.SendMsg(petFindItemMsg);
        }

        // Pending chat data received before this menu existed restarts the icon blink.
        if (PlayerDataCtrl.Instance.isRecNewChatData)//聊天图标闪响
        {
            ChatIconTwinkle();
        }
		
		//如果不在当前界面则加入回调，当进入到该界面中再检测
		if (PlayerDataCtrl.Instance.isRecNewChatData && PlayerDataCtrl.Instance.DelChatIconTwinkle != null && GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
        {
            Debuger.Deb.Log("闪烁聊天图标");
            // This delegate is ChatIconTwinkle, set above; if the blink was just started, its
            // IsInvoking guard makes this second call return at once.
            PlayerDataCtrl.Instance.DelChatIconTwinkle();
        }
        // The reply lands in CMsg_GTC_MonthCardReltCallBack, which fills time3ServerTime for
        // isCanGetYueKa.
        CMsg_CTG_MonthCardReq ctj_req = new CMsg_CTG_MonthCardReq();
        NetworkMaster.Instance.SendMsg(ctj_req); 

    }

    /// <summary>
    /// Stops the blink and clears the new-chat flag, so a later Init does not restart it. The chat
    /// screen opens through the flag sequence.
    /// </summary>
    void OnChatClick(IUIObject obj)
    {
        changeChat = true;
        parts = Parts.part1;

        // The icon is hidden explicitly because the toggle may have been cancelled while the icon
        // was visible.
        if (IsInvoking("ExcuteChatIconTwinkle"))
        {
            CancelInvoke("ExcuteChatIconTwinkle");
            chatTwinkleIcon.SetActive(false);
        }
        PlayerDataCtrl.Instance.isRecNewChatData = false;
    }

    /// <summary>
    /// A call while the blink already runs does nothing. The icon toggles every 0.2 s until
    /// OnChatClick cancels it.
    /// </summary>
    public void ChatIconTwinkle()
    {
        if (IsInvoking("ExcuteChatIconTwinkle"))
        {
            return;
        }
        // A delay of 0 makes the first toggle immediate; a period of 0.2 s gives five toggles a
        // second.
        InvokeRepeating("ExcuteChatIconTwinkle", 0.0f, 0.2f);
    }

    void ExcuteChatIconTwinkle()
    {
        // Flips the active state on each call, so the icon alternates between shown and hidden.
        chatTwinkleIcon.SetActive(!chatTwinkleIcon.activeSelf);
    }

    /// <summary>
    /// Mirrors Init: it removes the four handlers and clears the equipment delegates that Init set.
    /// </summary>
    public void Uninit()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_RoleBriefInfoRelt>(CMsg_GTC_RoleBriefInfoCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ServersTimeRelt>(CMsg_GTC_ServersTimeReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_BringGoldRelt>(CMsg_GTC_BringGoldReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_MonthCardRelt>(CMsg_GTC_MonthCardReltCallBack);
        
        PlayerDataCtrl.Instance.changeCurEquip = null;//PlayerDataInfo
        weapon.chooseDelegate = null;
        clothes.chooseDelegate = null;
        accessories.chooseDelegate = null;
    }

    public void CMsg_GTC_ServersTimeReltCallBack(string peerId, CMsg_GTC_ServersTimeRelt message)
    {
        // Stored as is and never advanced here; every countdown and claim check measures against
        // this fixed value.
        serverTime = (int)message.m_unServersTime;
    }   

    public void CMsg_GTC_RoleBriefInfoCallBack(string peerId, CMsg_GTC_RoleBriefInfoRelt message)
    {
        // The data is stored before the refresh, so SetShow reads the new values. With no frame,
        // the call returns after storing and the display is not refreshed.
        PlayerDataCtrl.Instance.SetDatas(message);
        if (frame == null)
        {
            return;
        }

        frame.SetShow();
        SetShow();
    }

    void CMsg_GTC_MonthCardReltCallBack(string peerID, CMsg_GTC_MonthCardRelt message)
    {
        // isCanGetYueKa turns true once this is non-zero and earlier than serverTime.
        time3ServerTime = (int)message.m_tTimes;
    }

    public void CMsg_GTC_BringGoldReltCallBack(string peerId, CMsg_GTC_BringGoldRelt message)
    {
        // A non-zero amount runs the gain path: refresh, coin effect, number animation, award
        // refresh and sound. Zero only shows prompt 614.
        if (message.m_unGoldNum != 0)
        {

            // SetData refreshes the timers, counts and stats without rebuilding the role model.
            SetData();
            // A copy of the coin effect is spawned at coinStart and pointed at coinTarget.
            GameObject addCoinEffect = Instantiate(coinEffect.gameObject, coinStart.position, Quaternion.identity) as GameObject;
            EffectCtrl effectCtrl = addCoinEffect.GetComponent<EffectCtrl>();
            effectCtrl.SetAddGoldEffect(true, coinTarget, true, 0);

            // The collected amount is shown as text on numCtrl before its animation plays.
            numCtrl.num = message.m_unGoldNum.ToString();
            numCtrl.ShowText();
            numCtrl.gameObject.animation.Play();//播放动画
            NetworkShowCtrl.instance.awardCtrl.ReflashTime();//刷新领取有礼界面信息
            MusicCtrl1.Instance.PlayGoldSound();
        }
        else
        {
            MelreriaTools.ShowPw(614);
        }
    }


    /// <summary>
    /// Full refresh: timers, badge counts, stats, the role model and the three equipment slots.
    /// Each call cancels the running ShowMianZhanTime repeat before starting it again, as SetData
    /// does.
    /// </summary>
    public void SetShow()
    {
        CancelInvoke("ShowMianZhanTime");
        time1 = PlayerDataCtrl.Instance.m_unNotBattleTime;
        time2 = PlayerDataCtrl.Instance.m_unGoldTime;
        InvokeRepeating("ShowMianZhanTime", 1, 1);

        // Badge rule used for each counter: a positive count shows the icon with the number, and
        // zero or less hides it.
        int unNewMailCount = PlayerDataCtrl.Instance.m_unNewMailCount;
        if (unNewMailCount > 0)
        {
            youJianPic.SetActive(true);
            youJianNum.text = unNewMailCount.ToString();
        }
        else
        {
            youJianPic.SetActive(false);
        }
        int jinjie = PlayerDataCtrl.Instance.m_unNewStageCount;
        if (jinjie > 0)
        {
            jinJiePic.SetActive(true);
            jinJieNum.text = jinjie.ToString();
        }
        else
        {
            jinJiePic.SetActive(false);
        }
        int jineng = PlayerDataCtrl.Instance.m_unNewSkillCount;
        if (jineng > 0)
        {
            jiNengPic.SetActive(true);
            jiNengNum.text = jineng.ToString();
        }
        else
        {
            jiNengPic.SetActive(false);
        }
        int shejiao = PlayerDataCtrl.Instance.m_unNewSocialCount;
        if (shejiao > 0)
        {
            sheJiaoPic.SetActive(true);
            sheJiaoNum.text = shejiao.ToString();
        }
        else
        {
            sheJiaoPic.SetActive(false);
        }
        int huodong = PlayerDataCtrl.Instance.m_unNewActivityCount;
        if (huodong > 0)
        {
            huoDongPic.SetActive(true);
            huoDongNum.text = huodong.ToString();
            // The activity badge stays hidden below level 2 even with a count, matching the level
            // gate in OnActivityClick.
            if (PlayerDataCtrl.Instance.m_unLevel < 2)
                huoDongPic.SetActive(false);
        }
        else
        {
            huoDongPic.SetActive(false);
        }

        dps.text = PlayerDataCtrl.Instance.m_unAttack.ToString();
        hp.text = PlayerDataCtrl.Instance.m_unBlood.ToString();

        // The old model is destroyed before one is chosen, so at most one role instance sits under
        // rolePos.
        if (role != null)
        {
            Destroy(role);
        }
        if (PlayerDataCtrl.Instance.curFashion == (50001 + PlayerDataCtrl.Instance.m_byJob * 1000))
        {
            GameObject fashion = Resources.Load("Role2.0/Fashions/" + PlayerDataCtrl.Instance.curFashion) as GameObject;
            role = Instantiate(fashion, rolePos.position, Quaternion.identity) as GameObject;
            role.transform.parent = rolePos;
            isFashion = true;
        }
        else
        {
            // The default model is rolesPath followed by the job number. isFashion false lets
            // Update swap in the fashion model later if curFashion changes to it.
            GameObject r = Resources.Load(rolesPath + PlayerDataCtrl.Instance.m_byJob) as GameObject;
            role = Instantiate(r, rolePos.position, Quaternion.identity) as GameObject;
            role.transform.parent = rolePos;
            r = null;
            isFashion = false;
        }
        // The three slots show the current equipment stored in PlayerDataCtrl.
        weapon.ShowCurrentEquip(PlayerDataCtrl.Instance.curWeapon);
        clothes.ShowCurrentEquip(PlayerDataCtrl.Instance.curClothes);
        accessories.ShowCurrentEquip(PlayerDataCtrl.Instance.curAccessories);



    }
    /// <summary>
    /// Item type 1 goes to weapon, 2 to clothes and 3 to accessories; any other type is ignored.
    /// </summary>
    public void GetCurEquip(SEquipItem equipData)
    {
        switch (equipData.m_ItemType)
        {
            case 1:
                weapon.ShowCurrentEquip(equipData);
                break;
            case 2:
                clothes.ShowCurrentEquip(equipData);
                break;
            case 3:
                accessories.ShowCurrentEquip(equipData);
                break;
        }
    }

    /// <summary>
    /// The first half of SetShow: timers, badges and stats, without the role model or the equipment
    /// slots. It is used after a gold collection.
    /// </summary>
    public void SetData()
    {
        if (IsInvoking("ShowMianZhanTime"))
        {
            CancelInvoke("ShowMianZhanTime");
        }

        time1 = PlayerDataCtrl.Instance.m_unNotBattleTime;
        time2 = PlayerDataCtrl.Instance.m_unGoldTime;
        InvokeRepeating("ShowMianZhanTime", 1, 1);

        int unNewMailCount = PlayerDataCtrl.Instance.m_unNewMailCount;
        if (unNewMailCount > 0)
        {
            youJianPic.SetActive(true);
            youJianNum.text = unNewMailCount.ToString();
        }
        else
        {
            youJianPic.SetActive(false);
        }
        int jinjie = PlayerDataCtrl.Instance.m_unNewStageCount;
        if (jinjie > 0)
        {
            jinJiePic.SetActive(true);
            jinJieNum.text = jinjie.ToString();
        }
        else
        {
            jinJiePic.SetActive(false);
        }
        int jineng = PlayerDataCtrl.Instance.m_unNewSkillCount;
        if (jineng > 0)
        {
            jiNengPic.SetActive(true);
            jiNengNum.text = jineng.ToString();
        }
        else
        {
            jiNengPic.SetActive(false);
        }
        int shejiao = PlayerDataCtrl.Instance.m_unNewSocialCount;
        if (shejiao > 0)
        {
            sheJiaoPic.SetActive(true);
            sheJiaoNum.text = shejiao.ToString();
        }
        else
        {
            sheJiaoPic.SetActive(false);
        }
        int huodong = PlayerDataCtrl.Instance.m_unNewActivityCount;
        if (huodong > 0)
        {
            huoDongPic.SetActive(true);
            huoDongNum.text = huodong.ToString();
            if (PlayerDataCtrl.Instance.m_unLevel < 2)
                huoDongPic.SetActive(false);
        }
        else
        {
            huoDongPic.SetActive(false);
        }

        dps.text = PlayerDataCtrl.Instance.m_unAttack.ToString();
        hp.text = PlayerDataCtrl.Instance.m_unBlood.ToString();

    }

    /// <summary>
    /// Each call shows time2 and lowers it by one, moving it toward serverTime. If time2 is
    /// serverTime + 3, the fourth call leaves it at serverTime − 1, and isCanGetGold turns true.
    /// </summary>
    public void ShowLingQuTime()
    {
        if (time2 >= 0)
        {
            lingQu.text = ChangIntToTimeString(time2);
            time2 -= 1;
        }
    }

    /// <summary>
    /// Called every second by the repeat that SetShow and SetData start. Each call shortens the
    /// shown time by one second until time1 drops below zero.
    /// </summary>
    public void ShowMianZhanTime()
    {

        if (time1 >= 0)
        {
            mianZhan.text = ChangIntToTimeString(time1);
            time1 -= 1;
        }
    }

    /// <summary>
    /// Remaining time is num − serverTime, clamped at 0. For n = 3725: s = 5, m = 2, h = 1, giving
    /// "01:02:05". Hours are not capped, so 90000 gives "25:00:00".
    /// </summary>
    private string SetTime(int num)
    {
        int n = num - serverTime;
        if (n < 0)
        {
            n = 0;
        }
        int s = n % 60;
        int m = (n / 60) % 60;
        int h = n / 3600;
        return h.ToString("D2") + ":" + m.ToString("D2") + ":" + s.ToString("D2");
    }

    public string ChangIntToTimeString(int num)
    {
        return SetTime(num);
    }

    /// <summary>
    /// Below level 10 this shows prompt 1922 and returns, so no flag is set. In guider state 5 it
    /// also advances the guide and sends notice state 6.
    /// </summary>
    public void OnAdvanceClick(IUIObject obj)//AdvanceClick
    {
        if (PlayerDataCtrl.Instance.m_unLevel < 10)
        {
            MelreriaTools.ShowPw(1922);
            return;
        }
        MelreriaUIDisplayStateCtrl.Instance().isAdvanceShowNew = false;

        if (PlayerDataCtrl.Instance.m_curGuiderState == 5)//10级引导
        {
            GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.level10Advance;
            GuiderManager.Instance.level10AdvanceGuider = GuiderManager.Level10AdvanceGuider.none;
            GuiderManager.Instance.NextGuider();

            CMsg_CTG_NoticeLeaderReq noticeLeader = new CMsg_CTG_NoticeLeaderReq();
            noticeLeader.m_uState = 6;
            NetworkMaster.Instance.SendMsg(noticeLeader);
        }

        // MainMenuRunTime moves parts to part2 on the next Update and changes to the advance state
        // on the one after.
        changeAdvance = true;
        parts = Parts.part1;
    }


    public void OnSkillClick(IUIObject obj)//SkillClick
    {
        // Gated at level 20; below that, only the prompt is shown and the skill screen is not
        // opened.
        if (PlayerDataCtrl.Instance.m_unLevel < 20)
        {
            MelreriaTools.ShowPw(1923);
            return;
        }
        MelreriaUIDisplayStateCtrl.Instance().isSkillShowNew = false;

        changeSkill = true;
        parts = Parts.part1;
    }

    public void OnFriendsClick(IUIObject obj)//FriendsClick
    {
        changeFriends = true;
        parts = Parts.part1;
    }

    public void OnActivityClick(IUIObject obj)//ActivityClick
    {
        // Gated at level 2. During the pet guide's enterActivity step the state changes at once,
        // with no flag delay.
        if (PlayerDataCtrl.Instance.m_unLevel < 2)
        {
            MelreriaTools.ShowPw(1927);
            return;
        }
        MelreriaUIDisplayStateCtrl.Instance().isActivityShowNew = false;

        if (GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level5Pet
            && GuiderManager.Instance.level5PetGuider == GuiderManager.Level5PetGuider.enterActivity)
        {
            GameMaster.Instance.GetFSM().ChangeState(Game_ActivityState.Instance());
            UI_Activity ui = GameMaster.Instance.currentUIPrefab.GetComponent<UI_Activity>();
            // Preselects the pet-giving button on the UI_Activity read from currentUIPrefab right
            // after the state change.
            ui.ExternalSetDefaultBtn = ui.btnPetGiving;

            GuiderManager.Instance.NextGuider();
        }
        else
        {
            changeActivity = true;
            parts = Parts.part1;
        }
    }

    public void OnBagClick(IUIObject obj)//EquipClick_BagClick
    {

        // Clears the equipment "new" mark before the bag screen opens through the flag sequence.
        MelreriaUIDisplayStateCtrl.Instance().isEquipShowNew = false;

        changeBag = true;
        parts = Parts.part1;
    }

    /// <summary>
    /// The chosen item data is not used; any slot choice just opens the bag screen.
    /// </summary>
    public void ChooseEquip(SEquipItem data)//ChooseWeapon  ChooseClothes  ChooseAccessories
    {

        changeBag = true;
        parts = Parts.part1;
    }

    public void ChoosePleasureHunt(IUIObject obj)
    {
        MelreriaUIDisplayStateCtrl.Instance().isXunBaoShowNew = false;

        changePleasureHunt = true;
        parts = Parts.part1;
    }

    public void ChooseDragonLair(IUIObject obj)
    {
        MelreriaUIDisplayStateCtrl.Instance().isDragonLairShowNew = false;

        changeDragonLair = true;
        parts = Parts.part1;
    }

    public void ChoosePet(IUIObject obj)
    {
        // The "new" mark is cleared even when the level gate then blocks entry; below level 2 only
        // text 1214 is shown.
        MelreriaUIDisplayStateCtrl.Instance().isPetShowNew = false;
        if (PlayerDataCtrl.Instance.m_unLevel < 2)
        { 
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(1214), true);
        }
        else
        {
            if (GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level5Pet
                && GuiderManager.Instance.level5PetGuider == GuiderManager.Level5PetGuider.enterPet)
            {
                // During the pet guide's enterPet step the guide moves on, then the pet screen
                // opens through the usual flag sequence.
                GuiderManager.Instance.NextGuider();
            }

            changePet = true;
            parts = Parts.part1;
        }
    }

    public void OnMianZhanClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        MelreriaUIDisplayStateCtrl.Instance().isMianZhanShowNew = false;
        newPicMianZhan.SetActive(false);
        Debuger.Deb.Log("免战");
        
        if (fastPay == null)
        {
            Debuger.Deb.Log("fastPay = ");
        }

        // Spawns a copy of the fast-pay object at the prefab's local position and gives it this
        // menu as mainMenu.
        GameObject fastPayObj = Instantiate(fastPay, fastPay.transform.localPosition, Quaternion.identity) as GameObject;
        FastPayCtrl fastPayCtrl = fastPayObj.GetComponent<FastPayCtrl>();
        fastPayCtrl.mainMenu = this;

        //关闭设置界面
        if (settingsMgr.container.activeSelf)
        {
            settingsMgr.container.SetActive(false);
        }
    }

    public void OnLingQuClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        Debuger.Deb.Log("领取");
        // Hides the award highlight before opening the award panel.
        awardEffect.SetActive(false);
        NetworkShowCtrl.instance.ShowAwardsPlane();//100006
        //关闭设置界面
        if (settingsMgr.container.activeSelf)
        {
            settingsMgr.container.SetActive(false);
        }
    }

    public void OnYouJianClick(IUIObject obj)//YouJianClick
    {
        changeMsg = true;
        parts = Parts.part1;
    }

    public void OnFashionClick(IUIObject obj)//FashionClick
    {
        MelreriaUIDisplayStateCtrl.Instance().isFashionShowNew = false;
        // Changes the state directly, with no flag delay and no button sound.
        GameMaster.Instance.GetFSM().ChangeState(Game_Fashion.Instance());
    }
    public void OnOpenTipsClick(IUIObject obj)
    {
        MelreriaUIDisplayStateCtrl.Instance().isTipsShowNew = false;
        newPicTips.SetActive(false);
        // Clears the tips "new" mark and icon, then shows the tips panel in place.
        Tips.SetActive(true);

        if (settingsMgr.container.activeSelf)
        {
            settingsMgr.container.SetActive(false);
        }
    }

    /// <summary>
    /// A click sets a flag and parts part1. The next Update moves parts to part2, and the one after
    /// calls ChangeState and clears the flag. Later flags wait until earlier ones clear, and a new
    /// click resets parts, which restarts the wait.
    /// </summary>
    void MainMenuRunTime()
    {
        if (changeAdvance)
        {
            if (parts == Parts.part1)
            {
                parts = Parts.part2;
            }
            else if (parts == Parts.part2)
            {
                MusicCtrl1.Instance.PlayButtonSound();
                GameMaster.Instance.GetFSM().ChangeState(Game_AdvanceState.Instance());
                changeAdvance = false;
                parts = Parts.part1;
            }

        }
        else if (changeSkill)
        {
            if (parts == Parts.part1)
            {
                parts = Parts.part2;
            }
            else if (parts == Parts.part2)
            {
                // The skill and message branches change state without the button sound that the
                // other branches play.
                GameMaster.Instance.GetFSM().ChangeState(Game_SkillState.Instance());
                changeSkill = false;
                parts = Parts.part1;
            }
        }
        else if (changeFriends)
        {
            if (parts == Parts.part1)
            {
                parts = Parts.part2;
            }
            else if (parts == Parts.part2)
            {
                MusicCtrl1.Instance.PlayButtonSound();
                GameMaster.Instance.GetFSM().ChangeState(Game_FriendsState.Instance());
                changeFriends = false;
                parts = Parts.part1;
            }
        }
        else if (changeActivity)
        {
            if (parts == Parts.part1)
            {
                parts = Parts.part2;
            }
            else if (parts == Parts.part2)
            {
                MusicCtrl1.Instance.PlayButtonSound();
                GameMaster.Instance.GetFSM().ChangeState(Game_ActivityState.Instance());
                changeActivity = false;
                parts = Parts.part1;
            }
        }
        else if (changeBag)
        {
            if (parts == Parts.part1)
            {
                parts = Parts.part2;
            }
            else if (parts == Parts.part2)
            {
                MusicCtrl1.Instance.PlayButtonSound();
                GameMaster.Instance.GetFSM().ChangeState(Game_BagState.Instance());
                changeBag = false;
                parts = Parts.part1;
            }
        }
        else if (changeMsg)
        {
            if (parts == Parts.part1)
            {
                parts = Parts.part2;
            }
            else if (parts == Parts.part2)
            {
                GameMaster.Instance.GetFSM().ChangeState(Game_MessageState.Instance());
                changeMsg = false;
                parts = Parts.part1;
            }
        }
        else if (changePleasureHunt)
        { 
            if (parts == Parts.part1)
            {
                parts = Parts.part2;
            }
            else if (parts == Parts.part2)
            {
                MusicCtrl1.Instance.PlayButtonSound();
                GameMaster.Instance.GetFSM().ChangeState(Game_pleasureHuntState.Instance());
                changePleasureHunt = false;
                parts = Parts.part1;
            }
        }
        else if (changeDragonLair)
        {
            if (parts == Parts.part1)
            {
                parts = Parts.part2;
            }
            else if (parts == Parts.part2)
            {
                MusicCtrl1.Instance.PlayButtonSound();
                GameMaster.Instance.GetFSM().ChangeState(Game_DragonLairState.Instance());
                changeDragonLair = false;
                parts = Parts.part1;
            }
        }
        else if (changePet)
        {
            if (parts == Parts.part1)
            {
                parts = Parts.part2;
            }
            else if (parts == Parts.part2)
            {
                MusicCtrl1.Instance.PlayButtonSound();
                GameMaster.Instance.GetFSM().ChangeState(Game_Pet.Instance());
                changePet = false;
                parts = Parts.part1;
            }
        }
        else if (changeChat)
        {
            if (parts == Parts.part1)
            {
                parts = Parts.part2;
            }
            else if (parts == Parts.part2)
            {
                MusicCtrl1.Instance.PlayButtonSound();
                GameMaster.Instance.GetFSM().ChangeState(Game_Chat.Instance());
                changeChat = false;
                parts = Parts.part1;
            }
        }
    }
}
