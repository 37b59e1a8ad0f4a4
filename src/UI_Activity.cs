/*
 * Drives the activity screen, which has eight radio-button tabs: login, recharge, level-up,
 * achievement, server-opening, daily, pet gifting and friend invites. Awake registers a network
 * callback for each server reply. Start resets the view and asks for badge counts. Each tab click
 * then sends a numbered request through SendMsg, and the matching callback rebuilds that tab's
 * scroll list or panel. The TitleWhich setter and ClearList keep only the selected tab's header
 * and rows visible. Badge counters live in the *Sign properties and AngleSignCtrl fields and are
 * lowered locally whenever a reward claim succeeds.
 */
using System.Collections.Generic;
using Debuger;
using UnityEngine;


    /// <summary>
    /// 3.0的 活动界面的控制类
    /// 1. 控制活动界面的按钮、界面
    /// 2. 发送不同种类活动的请求、以及接收该种活动的回调！
    /// </summary>
    public class UI_Activity : MWGUIPageMobile
    {                      
        public UIScrollList m_listTitle;                           
        /// <summary>
        /// Selection markers, one per tab; each tab handler shows its marker while its radio button
        /// is on and hides it when the button turns off.
        /// </summary>
        public GameObject m_sel1,m_sel2,m_sel3,m_sel4,sel5,sel6,selPetGiving,selAskFriends;
        
        /// <summary>
        /// Tab buttons 1 to 4; their handlers pass the same numbers to TitleWhich and, except the
        /// achievement tab, to SendMsg.
        /// </summary>
        public UIRadioBtn m_btnTitle1;               
        public UIRadioBtn m_btnTitle2;                
        public UIRadioBtn m_btnTitle3;
        public UIRadioBtn m_btnTitle4;
        public UIRadioBtn btnTitle5;
        public UIRadioBtn btnTitle6;
        public UIRadioBtn btnPetGiving;
        public UIRadioBtn btnAskFriends;

        /// <summary>
        /// Tab headers in TitleWhich order 1 to 8; the TitleWhich setter activates exactly one of
        /// them for values 1 to 8.
        /// </summary>
        public GameObject m_title1, m_title2, m_title3, m_title4, title5, title6,titlePetGetGiving,titleAskFriends;
        /// <summary>
        /// Achievement category headers; SetAchTypeBtnEventAdapter turns one on, and
        /// InitAchiTypeTitle turns all four off.
        /// </summary>
        public GameObject achPveTitle, achPvpTitle, achSocialTitle, achGrowthTitle;
        /// <summary>
        /// Container for the four category headers; it is shown while a category list is displayed,
        /// and commonTasksTitles is hidden at those times.
        /// </summary>
        public GameObject achievementTitles;
        public GameObject commonTasksTitles;

        /// <summary>
        /// Row references for the login list; the callback writes slots 0 to m_ubCount-1, so this
        /// array bounds how many login rows can be stored.
        /// </summary>
        UIListItem[] m_itemLogin = new UIListItem[26];
        public UIScrollList m_listLogin;                             
                
        /// <summary>
        /// Row references for the recharge list, filled the same way as the login rows, for up to
        /// 10 entries.
        /// </summary>
        UIListItem[] m_itemCharge = new UIListItem[10];
        public UIScrollList m_listCharge;                           
                
        /// <summary>
        /// Row references for the level-up list, with room for 12 entries.
        /// </summary>
        UIListItem[] m_itemUpLevel = new UIListItem[12];
        public UIScrollList m_listUpLevel;                          
                         
        /// <summary>
        /// Row references for achievement rows in sorted order, with room for 54 entries.
        /// </summary>
        UIListItem[] m_itemAchivment = new UIListItem[54];
        public UIScrollList m_listAchievement;              

        /// <summary>
        /// Row references for the server-opening task list, with room for 54 entries.
        /// </summary>
        UIListItem[] itemOpening = new UIListItem[54];
        public UIScrollList listOpening;

        /// <summary>
        /// Row references for the daily task list; the trailing award row created after the last
        /// task is not stored here.
        /// </summary>
        UIListItem[] itemDialy = new UIListItem[54];
        public UIScrollList listDaily;

        public GameObject m_itemLoginPre;                        
        public GameObject m_itemChargePre;                        
        public GameObject m_itemUpLevelPre;                        
        public GameObject m_itemAchievmentPre;
        public GameObject itemOpeningPre;
        public GameObject itemDialyPre;
        /// <summary>
        /// Prefab for the single award row appended after the last daily task row, at index
        /// m_ubCount.
        /// </summary>
        public GameObject itemDailyAwardPre;

        /// <summary>
        /// Category chooser for the achievement tab; it is shown on the tab itself and hidden once
        /// a category is picked and its list is requested.
        /// </summary>
        public GameObject AchievementPanel;        
        public GameObject PetGivingPanel;
        public AskFriendsMgr askFriendPanel;

        /// <summary>
        /// Hidden in Start before any tab is selected.
        /// </summary>
        public GameObject m_desPos;                    
        public TextMesh m_desActi;
        public Item_OpeningM triggerCallBackOm;

        /// <summary>
        /// Passed unchanged to the daily award row, together with the integral and state values
        /// from the server.
        /// </summary>
        public uint myRecordCurIntegral;

       public string openingServerTimeText = string.Empty;

        // 服务器时间
        public uint ServerTime;

        /// <summary>
        /// Badge objects for each tab; a sign property hides its badge when it is set to zero, and
        /// no code here shows the badge again.
        /// </summary>
        public GameObject goLoginSign, goChargeSign, goUplevelSign, goAchievementSign, goOpeningSign,goDailySign,goPetGivingSign;

        public TextMesh pveSignTm, pvpSignTm, socialSignTm, growthSignTm;
        /// <summary>
        /// Per-category badge controls on the achievement chooser; they are set from the activity
        /// count reply and lowered by CalcAchiTypeSign.
        /// </summary>
        public AngleSignCtrl pve, pvp, social, growth;        
        public TextMesh loginSignTm, chargeSignTm, uplevelSignTm, achievementSignTm, openingSignTm,dailySignTm, petGivingSignTm;

        public PetGivingMgr petGivingMgr;

        public UIButton pveBtn, pvpBtn, socialBtn, growthBtn, backBtn;
                
        public Transform displayPetWinAnchor;
        /// <summary>
        /// The one congratulation window currently open; DisplayGetedPetInfo closes it before
        /// opening a new one, so at most one stays open.
        /// </summary>
        private GameObject displayPetinfoWinCache;

        
        /// <summary>
        /// Category code of the last achievement list requested; CalcAchiTypeSign uses it to decide
        /// which category badge to lower after a successful claim.
        /// </summary>
        private byte currAchiTypeCode;

        /// <summary>
        /// Tab to select on Start in place of the opening tab; it must be assigned before Start
        /// runs, and it is consumed once.
        /// </summary>
        private UIRadioBtn externalSetDefaultBtn;

        uint loginSign;                             /*活动内容的签子－登录*/
        /// <summary>
        /// Every sign property follows this pattern: a nonzero value only rewrites the badge text,
        /// and zero hides the badge object. The backing field is stored last, so the getter returns
        /// the latest value even when the badge is hidden.
        /// </summary>
        public uint LoginSign
        {
            get
            {
                return loginSign;
            }
            set
            {
                // A nonzero value does not re-activate goLoginSign, so a badge hidden by an
                // earlier zero stays hidden. For example, setting 0 and then 2 leaves the text at
                // "2" on a hidden object.
                if (value != 0)
                {
                    loginSignTm.text = value.ToString();
                }
                else
                {
                    goLoginSign.SetActive(false);
                }
                loginSign = value;        
            }
        }

        uint chargeSign;                   /*活动内容的签子－充值*/
        /// <summary>
        /// Same show or hide rule as LoginSign, applied to the recharge badge; it is lowered by one
        /// for each successful recharge claim.
        /// </summary>
        public uint ChargeSign
        {
            get
            {
                return chargeSign;
            }
            set
            {
                if (value != 0)
                {
                    chargeSignTm.text = value.ToString();
                }
                else
                {
                    goChargeSign.SetActive(false);
                }
                chargeSign = value;           
            }
        }

        uint uplevelSign;                        /*活动内容的签子－升级*/
        /// <summary>
        /// Same rule as LoginSign, applied to the level-up badge; it is lowered in the award
        /// callback for RTEAT_LEVEL.
        /// </summary>
        public uint UplevelSign
        {
            get
            {
                return uplevelSign;
            }
            set
            {
                if (value != 0)
                {
                    uplevelSignTm.text = value.ToString();
                }
                else
                {
                    goUplevelSign.SetActive(false);
                }
                uplevelSign = value;             
            }
        }

        uint achievementSign;                       /*活动内容的签子－成就*/
        /// <summary>
        /// Same rule as LoginSign; it is lowered when an RTEAT_SUCCESS claim succeeds, together
        /// with the current category badge.
        /// </summary>
        public uint AchievementSign
        {        
            get
            {
                return achievementSign;
            }
            set
            {
                if (value != 0)
                {
                    achievementSignTm.text = value.ToString();
                }
                else
                {
                    goAchievementSign.SetActive(false);
                }
                achievementSign = value;             
            }
        }

        uint openingSign;                       /*活动内容的签子－开服*/
        /// <summary>
        /// Same rule as LoginSign; it is lowered in the opening-award callback when the state is 1.
        /// </summary>
        public uint OpeningSign
        {
            get
            {
                return openingSign;
            }
            set
            {                
                if (value != 0)
                {
                    openingSignTm.text = value.ToString();
                }
                else
                {
                    goOpeningSign.SetActive(false);
                }
                openingSign = value;             
            }
        }

        uint dailySign;                       // 活动内容的签子－每日积分任务！
        /// <summary>
        /// Same rule as LoginSign; it is set only from the activity count reply.
        /// </summary>
        public uint DailySign
        {
            get
            {
                return dailySign;
            }
            set
            {
                if (value != 0)
                {
                    dailySignTm.text = value.ToString();
                }
                else
                {
                    goDailySign.SetActive(false);
                }
                dailySign = value;
            }

        }


        uint petGivingSign;                     // 活动-宠物赠送
        /// <summary>
        /// Same rule as LoginSign; it is not among the values set by the activity count callback in
        /// this file.
        /// </summary>
        public uint PetGivingSign
        {
            get
            {
                return petGivingSign;
            }
            set
            {
                if (value != 0)
                {
                    petGivingSignTm.text = value.ToString();
                }
                else
                {
                    goPetGivingSign.SetActive(false);
                }
                petGivingSign = value;
            }
        }
        int titleWhich;
        /// <summary>
        /// The selected tab number, 1 to 8, which the tab click handlers set. Setting it also
        /// switches the header area back from the achievement-category layout to the common layout.
        /// </summary>
        public int TitleWhich
        {
            get { return titleWhich; }
            set
            {
                // Clears all category headers first, so a category header left over from an
                // earlier achievement list does not stay visible beside a tab header.
                InitAchiTypeTitle();
                commonTasksTitles.SetActive(true);
                achievementTitles.SetActive(false);

                titleWhich = value;
                // Values outside 1 to 8 are stored but match no case, so every tab header keeps
                // its previous active state.
                switch (value)
                {
                    case 1: m_title1.SetActive(true);
                        m_title2.SetActive(false);
                        m_title3.SetActive(false);
                        m_title4.SetActive(false);
                        title5.SetActive(false);
                        title6.SetActive(false);
                        titlePetGetGiving.SetActive(false);
                        titleAskFriends.SetActive(false);
                        break;
                    case 2: m_title1.SetActive(false);
                        m_title2.SetActive(true);
                        m_title3.SetActive(false);
                        m_title4.SetActive(false);
                        title5.SetActive(false);
                        title6.SetActive(false);
                        titlePetGetGiving.SetActive(false);
                        titleAskFriends.SetActive(false);
                        break;
                    case 3: m_title1.SetActive(false);
                        m_title2.SetActive(false);
                        m_title3.SetActive(true);
                        m_title4.SetActive(false);
                        title5.SetActive(false);
                        title6.SetActive(false);
                        titlePetGetGiving.SetActive(false);
                        titleAskFriends.SetActive(false);
                        break;
                    case 4: m_title1.SetActive(false);
                        m_title2.SetActive(false);
                        m_title3.SetActive(false);
                        m_title4.SetActive(true);
                        title5.SetActive(false);
                        title6.SetActive(false);
                        titlePetGetGiving.SetActive(false);
                        titleAskFriends.SetActive(false);
                        break;
                    case 5: m_title1.SetActive(false);
                        m_title2.SetActive(false);
                        m_title3.SetActive(false);
                        m_title4.SetActive(false);
                        title5.SetActive(true);
                        title6.SetActive(false);
                        titlePetGetGiving.SetActive(false);
                        titleAskFriends.SetActive(false);
                        break;
                    case 6: m_title1.SetActive(false);
                        m_title2.SetActive(false);
                        m_title3.SetActive(false);
                        m_title4.SetActive(false);
                        title5.SetActive(false);
                        title6.SetActive(true);
                        titlePetGetGiving.SetActive(false);
                        titleAskFriends.SetActive(false);
                        break;
                    case 7: m_title1.SetActive(false);
                        m_title2.SetActive(false);
                        m_title3.SetActive(false);
                        m_title4.SetActive(false);
                        title5.SetActive(false);
                        title6.SetActive(false);
                        titlePetGetGiving.SetActive(true);
                        titleAskFriends.SetActive(false);
                        break;
                    case 8: m_title1.SetActive(false);
                        m_title2.SetActive(false);
                        m_title3.SetActive(false);
                        m_title4.SetActive(false);
                        title5.SetActive(false);
                        title6.SetActive(false);
                        titlePetGetGiving.SetActive(false);
                        titleAskFriends.SetActive(true);
                        break;
                }

            }
        }

        /// <summary>
        /// Plain accessor for externalSetDefaultBtn; Start reads it and then nulls it.
        /// </summary>
        public UIRadioBtn ExternalSetDefaultBtn
        {
            get { return externalSetDefaultBtn; }
            set { externalSetDefaultBtn = value; }
        }

        /// <summary>
        /// Registers every server reply handler before Start sends its first request, so the
        /// replies to requests sent from Init and the default tab can be routed here.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            m_desActi.text = string.Empty;

            // This list must stay paired with the unregistration in OnDestroy; a handler left
            // registered would call back into a destroyed page.
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EnterLoginRelt>(CMsg_GTC_EnterLoginReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EnterPayRelt>(CMsg_GTC_EnterPayReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EnterLevelRelt>(CMsg_GTC_EnterLevelReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EnterSuccessRelt>(CMsg_GTC_EnterSuccessReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_GetAwardRelt>(CMsg_GTC_GetAwardReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_OpenTaskListRelt>(CMsg_GTC_OpenTaskListReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_DailyInfoRelt>(CMsg_GTC_DailyInfoReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_GetOpenAwardRelt>(CMsg_GTC_GetOpenAwardReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ServersTimeRelt>(CMsg_GTC_ServersTimeReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ActivityNumRelt>(CMsg_GTC_ActivityNumReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_PetGetGiftListRelt>(CMsg_GTC_PetGetGiftListReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_PetGetGiftRelt>(CMsg_GTC_PetGetGiftReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_InviteListRelt>(CMsg_GTC_InviteListReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ActivateInviteCodeRelt>(CMsg_GTC_ActivateInviteCodeReltCallBack);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_GetInviteAwardRelt>(CMsg_GTC_GetInviteAwardReltCallBack);
        }

        // 设置活动-成就-子目录-button的事件处理 
        void SetAchTypeBtnEvent()
        {
            // Binds the four category buttons of the achievement chooser; each lambda only maps
            // its button to a category code for the shared adapter.
            pveBtn.SetValueChangedDelegate((obj) =>
            {
                SetAchTypeBtnEventAdapter((byte)TypeEnumGameActivity.RTEAT_PVE);
            });
            pvpBtn.SetValueChangedDelegate((obj) =>
            {
                SetAchTypeBtnEventAdapter((byte)TypeEnumGameActivity.RTEAT_PVP);
            });
            socialBtn.SetValueChangedDelegate((obj) =>
            {
                SetAchTypeBtnEventAdapter((byte)TypeEnumGameActivity.RTEAT_FRIEND);
            });
            growthBtn.SetValueChangedDelegate((obj) =>
            {
                SetAchTypeBtnEventAdapter((byte)TypeEnumGameActivity.RTEAT_GROW);
            });
            
        }

        // 设置活动-成就-子目录-button的具体事件的封闭体！ 
        void SetAchTypeBtnEventAdapter(byte code)
        {
            // Remembers the category so that a later successful achievement claim lowers the
            // matching category badge in CalcAchiTypeSign.
            currAchiTypeCode = code;
            // This does not clear the other category headers; it relies on an earlier TitleWhich
            // assignment having called InitAchiTypeTitle.
            achievementTitles.SetActive(true);
            switch (code)
            {
                case (byte)TypeEnumGameActivity.RTEAT_PVE: achPveTitle.SetActive(true); break;
                case (byte)TypeEnumGameActivity.RTEAT_PVP: achPvpTitle.SetActive(true); break;
                case (byte)TypeEnumGameActivity.RTEAT_FRIEND: achSocialTitle.SetActive(true); break;
                case (byte)TypeEnumGameActivity.RTEAT_GROW: achGrowthTitle.SetActive(true); break;
            }

            // Hides the common tab headers and the category chooser, so only the category header
            // and the list that arrives later are visible.
            commonTasksTitles.SetActive(false);
            AchievementPanel.SetActive(false);
            // The reply is handled by CMsg_GTC_EnterSuccessReltCallBack, which clears all lists
            // and then fills the achievement list.
            CMsg_CTG_EnterSuccessReq msg = new CMsg_CTG_EnterSuccessReq();
            msg.m_uType = code;
            NetworkMaster.Instance.SendMsg(msg);
        }

        // 激活活动-成就-子目录-的title 
        void InitAchiTypeTitle()
        {
            // Hides all four category headers. Init calls it, and so does every TitleWhich
            // assignment.
            achPveTitle.SetActive(false);
            achPvpTitle.SetActive(false);
            achSocialTitle.SetActive(false);
            achGrowthTitle.SetActive(false);
        }

        // 领取宠物  的 获取初始数据的 回调！
        void CMsg_GTC_PetGetGiftListReltCallBack(string peerID, CMsg_GTC_PetGetGiftListRelt message)
        {
            Deb.Log("获取宠物 的初始化数据的 回调");

            // Stores the free-claim count that PetGivingSuccessHandler later lowers after a
            // successful free claim.
            petGivingMgr.CanFreeGetCount = message.m_uFreeNum;
            // Gift i is written to petGivingList[i], so the manager's list needs at least as many
            // entries as the server sends.
            for (int i = 0; i < message.m_sPetGifts.Length; i++)
            {
                Deb.Log("Server发来的该卡的 时间戳：" + message.m_sPetGifts[i].m_unTimes);
                petGivingMgr.petGivingList[i].SetData(this, message.m_sPetGifts[i], message.m_sPetGifts[i].m_uSate);
                // A state of 1 hides that card's first-claim label; every other state leaves the
                // label unchanged.
                if (message.m_sPetGifts[i].m_uSate == 1)
                {
                    petGivingMgr.petGivingList[i].FristGetText.SetActive(false);
                }
            }

        }

        // 领取宠物  的 反馈的回调!
        void CMsg_GTC_PetGetGiftReltCallBack(string peerID, CMsg_GTC_PetGetGiftRelt message)
        {
            Deb.Log("领取宠物的 回调:" + message.m_uResult);

            // The crystal text is refreshed from the player data before the result is checked, so
            // it is updated on success and on failure alike.
            PetGivingPanel.GetComponent<PetGivingMgr>().tmCurCrystal.text = PlayerDataCtrl.Instance.m_unStone.ToString();
            // On the failure codes 0, 2, 3 and 5, the protective collider is turned off so the
            // player can try again. On success it stays on until DisplayGetedPetInfo turns it off.
            // Any other result code changes nothing here.
            if (message.m_uResult == 1)
            {
                PetGivingSuccessHandler(message);
                MelreriaTools.ShowPw(578);
            }
            else if (message.m_uResult == 0)
            {
                MelreriaTools.ShowPw(579);  // failed
                petGivingMgr.protectedCollider.SetActive(false);
            }
            else if (message.m_uResult == 2)
            {
                MelreriaTools.ShowPw(9);    //    不够 钻石
                petGivingMgr.protectedCollider.SetActive(false);
            }
            else if (message.m_uResult == 3)
            {
                MelreriaTools.ShowPw(1233);  // cd 时间不够
                petGivingMgr.protectedCollider.SetActive(false);
            }
            else if (message.m_uResult == 5)
            {
                MelreriaTools.ShowPw(1009);  // 没有 水晶
                petGivingMgr.protectedCollider.SetActive(false);
            }
        }

        // 领取成功后的 处理函数！
        public void PetGivingSuccessHandler(CMsg_GTC_PetGetGiftRelt message)
        {
            // A free count is used up only when both manager flags are set; the card clicked last
            // then loses its free state.
            if (petGivingMgr.IsGetCu && petGivingMgr.IsFree)
            {
                petGivingMgr.CanFreeGetCount--;
                petGivingMgr.LastSendGetPetGift.IsFree = false;
            }
            // 再更新该卡的条件！
            if (petGivingMgr.IsFree)
            {
                // Runs whenever the claim was free, whether or not the count was lowered above; a
                // paid claim instead hides the card's first-claim label.
                petGivingMgr.LastSendGetPetGift.IsFree = false;
            }
            else
            {
                petGivingMgr.LastSendGetPetGift.FristGetText.SetActive(false);
            }

            // 更新服务器时间
            SendMsg(7);

            // New times of 0 or 1 start no countdown. ServerTime still holds its earlier value
            // here, because the time request sent just above is answered asynchronously through
            // CMsg_GTC_ServersTimeReltCallBack.
            if (message.m_unNewTime > 1)
            {
                // 关于倒计时 的部分！
                petGivingMgr.LastSendGetPetGift.ExcuteRemaining(message.m_unNewTime, this.ServerTime);
            }
        }

        // 给予“领取宠物“前去 显示获取到的宠物的info 函数
        public void DisplayGetedPetInfo(SPetInfo pet)
        {
            // Shows the congratulation window for a received pet and then releases the protective
            // collider.
            MusicCtrl1.Instance.PlayUpLevelSound();

            // Closes the window that is still open so that only one congratulation window exists
            // at a time.
            if (this.displayPetinfoWinCache != null)
                this.displayPetinfoWinCache.GetComponent<ShowBoxActions>().CloseBox(this.displayPetinfoWinCache);

            // The window is parented to this page and placed at the anchor's world position; the
            // cache keeps it for the next call.
            this.displayPetinfoWinCache = MelreriaTools.IR(MelreriaTools_PathMgr.CongratulationsWindowPath, this.transform, this.displayPetWinAnchor.position, false);

            this.displayPetinfoWinCache.GetComponent<PetAdvanceShow>().SetData(pet, null);
            // This is where the success path of a pet claim turns the protective collider off
            // again.
            this.petGivingMgr.protectedCollider.SetActive(false);
        }

        void CMsg_GTC_ActivityNumReltCallBack(string peerID, CMsg_GTC_ActivityNumRelt message)
        {
            // Applies all badge counts from one reply through the sign setters, so any count of
            // zero hides its tab badge.
            SActivtyNum info = message.m_sActivtyNum;
            LoginSign = info.m_unLoginNum;            
            ChargeSign = info.m_unPayNum;
            UplevelSign = info.m_unLevelNum;
            AchievementSign = info.m_unSucNum;            
            OpeningSign = info.m_unOpenNum;
            DailySign = info.m_unDailyNum;
            // The four achievement category badges come from the same reply as the tab badges.
            pvp.SignNum = info.m_unPVPNum;
            pve.SignNum = info.m_unPVENum;
            social.SignNum = info.m_unFriendNum;
            growth.SignNum = info.m_unGrowNum;            
        }      

        // 登录活动
        void CMsg_GTC_EnterLoginReltCallBack(string peerID, CMsg_GTC_EnterLoginRelt message)
        {
            // Each list callback first clears all six lists, so rows from the previously viewed
            // tab never remain under the new one.
            ClearList();

            // A count of 0 leaves the list empty; each row is created at index i and filled from
            // the matching server entry.
            if (message.m_ubCount > 0)
            {
                for (int i = 0; i < message.m_ubCount; i++)
                {
                    m_itemLogin[i] = m_listLogin.CreateItem(m_itemLoginPre, i) as UIListItem;
                    m_itemLogin[i].gameObject.GetComponent<Item_login>().SetData(message.m_SLoginInfos[i]);
                }
            }            
        }

        // 充值活动
        void CMsg_GTC_EnterPayReltCallBack(string peerID, CMsg_GTC_EnterPayRelt message)
        {
            // Rebuilds the recharge list the same way as the login list, from m_SPayInfos.
            ClearList();

            if (message.m_ubCount > 0)
            {
                for (int i = 0; i < message.m_ubCount; i++)
                {
                    m_itemCharge[i] = m_listCharge.CreateItem(m_itemChargePre, i) as UIListItem;
                    m_itemCharge[i].gameObject.GetComponent<Item_Charge>().SetData(message.m_SPayInfos[i]);
                }
            }            
        }

        //升级活动
        void CMsg_GTC_EnterLevelReltCallBack(string peerID, CMsg_GTC_EnterLevelRelt message)
        {
            // Rebuilds the level-up list; each row also gets the player's current level, read at
            // the moment the reply arrives.
            ClearList();

            if (message.m_ubCount > 0)
            {
                for (int i = 0; i < message.m_ubCount; i++)
                {
                    m_itemUpLevel[i] = m_listUpLevel.CreateItem(m_itemUpLevelPre, i) as UIListItem;
                    // The level is read from PlayerDataCtrl when the row is built, not when the
                    // request was sent.
                    m_itemUpLevel[i].gameObject.GetComponent<Item_UpLevel>().SetData(message.m_SLevelInfos[i],
                        PlayerDataCtrl.Instance.m_unLevel);
                }
            }            
        }

        //以前的成就活动
        void CMsg_GTC_EnterSuccessReltCallBack(string peerID, CMsg_GTC_EnterSuccessRelt message)
        {
            // Builds achievement rows in the order produced by StructuralSort rather than in the
            // order the server sent them.
            ClearList();


            // Each pair holds (index into m_SSuccessInfos, achievement ID); the position i sets
            // the row order, and the Key selects the entry.
            List<KeyValuePair<int, int>> completeList = StructuralSort(message.m_SSuccessInfos);

            for (int i = 0; i < completeList.Count; i++)
            {
                m_itemAchivment[i] = m_listAchievement.CreateItem(m_itemAchievmentPre, i) as UIListItem;
                // For example, IDs [30, 10, 20] give the pairs (0,30), (1,10), (2,20); if the
                // sorted order is (1,10), (2,20), (0,30), the rows show entries 1, 2 and 0.
                m_itemAchivment[i].gameObject.GetComponent<Item_Achievement>().SetData(message.m_SSuccessInfos[completeList[i].Key]);
            }
        }


        /// <summary>
        /// 构造成就活动的 排序列表！
        /// </summary>
        List<KeyValuePair<int, int>> StructuralSort(SSuccessInfo[] m_SSuccessInfos)
        {
            // 构造初始的IEnumerator（KVpair！）
            Dictionary<int, int> _dic = new Dictionary<int, int>();
            // Keys are array indices, so Add never meets a duplicate key even when two entries
            // share an achievement ID.
            for (int i = 0; i < m_SSuccessInfos.Length; i++)
            {
                _dic.Add(i, (int)m_SSuccessInfos[i].m_unSucID);
            }

            // 做排序！ 数列！
            MelreriaTools.DicSort<int>(_dic, true);         // 成就活动列表排序
            // Copies the dictionary in its enumeration order after DicSort; that order becomes the
            // row order on screen.
            List<KeyValuePair<int, int>> complete = new List<KeyValuePair<int, int>>();
            foreach(KeyValuePair<int, int> kv in _dic)
            {
                complete.Add(kv);
            }

            // An empty input array gives an empty list, and the callback then creates no rows.
            return complete;
        }

        // 开服活动
        void CMsg_GTC_OpenTaskListReltCallBack(string peerID, CMsg_GTC_OpenTaskListRelt message)
        {
            // Rebuilds the server-opening list; each row gets this page so it can reach page state
            // such as ServerTime.
            ClearList();  

            if (message.m_ubCount > 0)
            {
                for (int i = 0; i < message.m_ubCount; i++)
                {
                    itemOpening[i] = listOpening.CreateItem(itemOpeningPre, i) as UIListItem;
                    // Rows are Item_OpeningM components, created at index i from
                    // m_SOpenTaskInfos[i].
                    itemOpening[i].gameObject.GetComponent<Item_OpeningM>().SetData(message.m_SOpenTaskInfos[i],this);
                }
            }            
        }


        // 日常活动
        void CMsg_GTC_DailyInfoReltCallBack(string peerID, CMsg_GTC_DailyInfoRelt message)
        {
            // Rebuilds the daily list and adds the award row after the last task.
            ClearList();

            if (message.m_ubCount > 0)
            {
                for (int i = 0; i < message.m_ubCount; i++)
                {
                    itemDialy[i] = listDaily.CreateItem(itemDialyPre, i) as UIListItem;
                    itemDialy[i].gameObject.GetComponent<Item_Daily>().SetData(message.m_SDailyInfos[i], this);

                    // The award row is created only while handling the last task. With 3 tasks,
                    // rows 0 to 2 are tasks and row 3 is the award; with 0 tasks, no award row is
                    // created.
                    if (i == message.m_ubCount - 1)
                    {
                        UIListItem goPre = listDaily.CreateItem(itemDailyAwardPre, i + 1) as UIListItem;
                        // The award row gets the server's integral and state, plus the locally
                        // held myRecordCurIntegral and this page.
                        goPre.gameObject.GetComponent<Item_DailyAward>().SetData(message.m_uIntegral, message.m_uState, myRecordCurIntegral,this);
                    }
                }
            }            
        }


        // 领取开服 奖励的 回调
        void CMsg_GTC_GetOpenAwardReltCallBack(string peerID, CMsg_GTC_GetOpenAwardRelt message)
        {
            // Shows one of three prompts for states 0, 1 and 2; only state 1 changes local state,
            // by lowering the opening badge.
            if (message.m_uState == 0)
            {
                GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(579), true);
            }
            else if (message.m_uState == 1)
            {
                GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(578), true);
                // The setter hides the opening badge once this reaches zero.
                this.OpeningSign--;                                                          // 开服活动的签子－1                
            }
            else if (message.m_uState == 2)
            {
                GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(665), true);
            }
        }

        // 服务器时间
        void CMsg_GTC_ServersTimeReltCallBack(string peerID, CMsg_GTC_ServersTimeRelt message)
        {
            // Stores the latest server time. Pet-gift countdowns read it, and the opening and pet
            // tabs request it on click.
            this.ServerTime = message.m_unServersTime;
        }

        // 领取充值,升级奖励的回调!
        void CMsg_GTC_GetAwardReltCallBack(string peerID, CMsg_GTC_GetAwardRelt message)
        {
            // Results other than 0 and 1 show nothing.
            if (message.m_uResult == 1)
            {
                MelreriaTools.ShowPw(578);

                // Each claim type lowers only its own tab badge; types not listed here get the
                // prompt with no badge change.
                switch (message.m_uType)
                {
                    case (byte)TypeEnumGameActivity.RTEAT_LOGIN:   LoginSign--;  break;
                    case (byte)TypeEnumGameActivity.RTEAT_PAY:     ChargeSign--; break;
                    case (byte)TypeEnumGameActivity.RTEAT_LEVEL:   UplevelSign--; break;
                    // An achievement claim also lowers the category badge chosen by the last
                    // category button click.
                    case (byte)TypeEnumGameActivity.RTEAT_SUCCESS:  AchievementSign--; CalcAchiTypeSign(); break;
                }                
            }
            else if (message.m_uResult == 0)
            {
                // A failure only logs and shows the prompt; no badge changes.
                Deb.LogWarning("ActivityGetAwardRelt_Failed ");
                MelreriaTools.ShowPw(579);
            }
        }

        // 询问好友-邀请信息
        void CMsg_GTC_InviteListReltCallBack(string peerID, CMsg_GTC_InviteListRelt message)
        {
            // Passes the invite count, the player's invite code and the award list to the friend
            // panel in one call.
            this.askFriendPanel.SetData(message.m_uNum, message.m_uInviteCode, message.m_sInviteAwardList);
        }

        // 询问好友-激活邀请码
        void CMsg_GTC_ActivateInviteCodeReltCallBack(string peerID, CMsg_GTC_ActivateInviteCodeRelt message)
        {
            // Any result other than 1 is shown as failure.
            if (message.m_uResult == 1)
            {
                GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(578), true);
            }
            else
            {
                GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(579), true);
            }
        }

        // 询问好友-提取激励奖励
        void CMsg_GTC_GetInviteAwardReltCallBack(string peerID, CMsg_GTC_GetInviteAwardRelt message)
        {
            // Only on success does the panel hide its claimed button; a failure leaves the button
            // so the claim can be tried again.
            if (message.m_uResult == 1)
            {
                GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(578), true);
                this.askFriendPanel.HideGetedButton();
            }
            else
            {
                GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(579), true);
            }
        }

        /// <summary>
        /// Lowers the category badge matching currAchiTypeCode; a code that matches none of the
        /// four categories changes nothing.
        /// </summary>
        void CalcAchiTypeSign()
        {
            switch(currAchiTypeCode)
            {
                case (byte)TypeEnumGameActivity.RTEAT_PVE:
                    pve.SignNum = (uint)(pve.SignNum - 1);
                    break;
                case (byte)TypeEnumGameActivity.RTEAT_PVP:
                    pvp.SignNum = (uint)(pvp.SignNum - 1);
                    break;
                case (byte)TypeEnumGameActivity.RTEAT_FRIEND:
                    social.SignNum = (uint)(social.SignNum - 1);
                    break;
                case (byte)TypeEnumGameActivity.RTEAT_GROW:
                    growth.SignNum = (uint)(growth.SignNum - 1);
                    break;
            }
        }

        /// <summary>
        /// Empties all six scroll lists, whichever tab is active; the row arrays keep their old
        /// references until the next fill overwrites them.
        /// </summary>
        void ClearList()
        {
            m_listLogin.ClearList(true);
            m_listCharge.ClearList(true);
            m_listUpLevel.ClearList(true);
            m_listAchievement.ClearList(true);
            listOpening.ClearList(true);
            listDaily.ClearList(true);
        }

        
        /// <summary>
        /// Maps a number to a request with no fields: 1 to 6 match the tab numbers, 7 is server
        /// time, 8 is badge counts, 9 is the pet gift list and 10 is the invite list. Other numbers
        /// send nothing.
        /// </summary>
        void SendMsg(int which)
        {
            switch (which)
            {
                // Tab handlers pass TitleWhich directly, so the tab numbers 1 to 6 must keep this
                // mapping.
                case 1:
                    CMsg_CTG_EnterLoginReq msg1 = new CMsg_CTG_EnterLoginReq();
                    NetworkMaster.Instance.SendMsg(msg1);
                    break;

                case 2:
                    CMsg_CTG_EnterPayReq msg2 = new CMsg_CTG_EnterPayReq();
                    NetworkMaster.Instance.SendMsg(msg2);
                    break;

                case 3:
                    CMsg_CTG_EnterLevelReq msg3 = new CMsg_CTG_EnterLevelReq();
                    NetworkMaster.Instance.SendMsg(msg3);
                    break;

                // Sends an achievement request without a category; the category request is built
                // in SetAchTypeBtnEventAdapter instead, and the achievement tab handler does not
                // call this case.
                case 4:
                    CMsg_CTG_EnterSuccessReq msg4 = new CMsg_CTG_EnterSuccessReq();
                    NetworkMaster.Instance.SendMsg(msg4);
                    break;

                case 5:
                    CMsg_CTG_OpenTaskListReq msg5 = new CMsg_CTG_OpenTaskListReq();
                    NetworkMaster.Instance.SendMsg(msg5);
                    break;

                case 6:
                    CMsg_CTG_DailyInfoReq msg6 = new CMsg_CTG_DailyInfoReq();
                    NetworkMaster.Instance.SendMsg(msg6);
                    break;

                // The reply only updates ServerTime; it is sent alongside requests whose handlers
                // may need a current time.
                case 7:
                    CMsg_CTG_ServersTimeReq msg7 = new CMsg_CTG_ServersTimeReq();
                    NetworkMaster.Instance.SendMsg(msg7);
                    break;

                case 8:
                    CMsg_CTG_ActivityNumReq msg8 = new CMsg_CTG_ActivityNumReq();
                    NetworkMaster.Instance.SendMsg(msg8);
                    break;

                // 领取宠物的 获取数据的请求
                case 9:
                    CMsg_CTG_PetGetGiftListReq msgPet = new CMsg_CTG_PetGetGiftListReq();
                    NetworkMaster.Instance.SendMsg(msgPet);
                    break;

                // 询问好友
                case 10:
                    CMsg_CTG_InviteListReq msgFriends = new CMsg_CTG_InviteListReq();
                    NetworkMaster.Instance.SendMsg(msgFriends);
                    break;
            }
        }        

        /// <summary>
        /// Puts the page in a neutral state, with no markers, headers or panels, before Start
        /// selects the default tab.
        /// </summary>
        void Init()
        {
            m_sel1.SetActive(false);
            m_sel2.SetActive(false);
            m_sel3.SetActive(false);
            m_sel4.SetActive(false);
            this.sel5.SetActive(false);
            this.sel6.SetActive(false);
            this.selPetGiving.SetActive(false);
            this.selAskFriends.SetActive(false);

            m_title1.SetActive(false);
            m_title2.SetActive(false);
            m_title3.SetActive(false);
            m_title4.SetActive(false);
            this.title5.SetActive(false);
            this.title6.SetActive(false);
            this.titlePetGetGiving.SetActive(false);
            this.titleAskFriends.SetActive(false);
                                                      // 激活活动-成就-子目录    
            InitAchiTypeTitle();
            // Hides the category header container, so the first TitleWhich assignment starts from
            // the common header layout.
            this.achievementTitles.SetActive(false);             

            AchievementPanel.SetActive(false);
            PetGivingPanel.SetActive(false);

            // Requests badge counts; the reply goes to CMsg_GTC_ActivityNumReltCallBack, which is
            // registered in Awake.
            SendMsg(8); // 活动的子目录提示气泡的请求！            
        }

        void Update()
        {
        }

        /// <summary>
        /// Removes exactly the handlers that Awake registered, in the same order and count.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EnterLoginRelt>(CMsg_GTC_EnterLoginReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EnterPayRelt>(CMsg_GTC_EnterPayReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EnterLevelRelt>(CMsg_GTC_EnterLevelReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EnterSuccessRelt>(CMsg_GTC_EnterSuccessReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_GetAwardRelt>(CMsg_GTC_GetAwardReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_OpenTaskListRelt>(CMsg_GTC_OpenTaskListReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_DailyInfoRelt>(CMsg_GTC_DailyInfoReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_GetOpenAwardRelt>(CMsg_GTC_GetOpenAwardReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ServersTimeRelt>(CMsg_GTC_ServersTimeReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ActivityNumRelt>(CMsg_GTC_ActivityNumReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_PetGetGiftListRelt>(CMsg_GTC_PetGetGiftListReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_PetGetGiftRelt>(CMsg_GTC_PetGetGiftReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_InviteListRelt>(CMsg_GTC_InviteListReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ActivateInviteCodeRelt>(CMsg_GTC_ActivateInviteCodeReltCallBack);
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_GetInviteAwardRelt>(CMsg_GTC_GetInviteAwardReltCallBack);
        }

        /// <summary>
        /// Runs Init before the tab delegates are bound and before the default tab is chosen, so
        /// the selected tab starts from a cleared view.
        /// </summary>
        protected override void Start() // 程序主入口！
        {
            base.Start();

            Init();
            // Binds the four category buttons and the back button; the back button returns to the
            // category chooser.
            SetAchTypeBtnEvent();
            m_desPos.SetActive(false);

            backBtn.SetValueChangedDelegate(ActAchiTypeBackBtnClick);

            // All eight tab delegates are attached before a default button is set on, so if
            // setting Value raises the change callback, the chosen tab can load its content.
            m_btnTitle1.SetValueChangedDelegate(ActLoginBtnClick);
            m_btnTitle2.SetValueChangedDelegate(ActChargeBtnClick);
            m_btnTitle3.SetValueChangedDelegate(ActUplevelBtnClick);
            m_btnTitle4.SetValueChangedDelegate(ActAchievementBtnClick);
            this.btnTitle5.SetValueChangedDelegate(ActOpeningBtnClick);
            this.btnTitle6.SetValueChangedDelegate(ActDailyBtnClick);
            this.btnPetGiving.SetValueChangedDelegate(PetGivingBtnClick);
            this.btnAskFriends.SetValueChangedDelegate(AskFriendBtnClick);         // 激活活动-询问好友


            // Without an external choice, the server-opening tab is selected by default.
            if (this.ExternalSetDefaultBtn == null)
            {
                btnTitle5.Value = true;
            }
            else
            {
                this.ExternalSetDefaultBtn.Value = true;
                // Cleared after one use, so a later Start on this page falls back to the opening
                // tab.
                this.ExternalSetDefaultBtn = null;
            }

        }

        /// <summary>
        /// Each tab handler covers both states: on, it sets the tab number, shows its marker and
        /// requests its data; off, it only hides its marker.
        /// </summary>
        void ActLoginBtnClick(IUIObject obj)
        {
            if (m_btnTitle1.Value)
            {
                TitleWhich = 1;
                m_sel1.SetActive(true);
                // Relies on TitleWhich equalling the SendMsg code, so 1 sends the login request.
                SendMsg(TitleWhich);
            }
            else
            {
                m_sel1.SetActive(false);
            }
        }

        /// <summary>
        /// Same pattern for the recharge tab, with code 2.
        /// </summary>
        void ActChargeBtnClick(IUIObject obj)
        {
            if (m_btnTitle2.Value)
            {
                TitleWhich = 2;
                m_sel2.SetActive(true);
                SendMsg(TitleWhich);
            }
            else
            {
                m_sel2.SetActive(false);
            }
        }

        /// <summary>
        /// Same pattern for the level-up tab, with code 3.
        /// </summary>
        void ActUplevelBtnClick(IUIObject obj)
        {
            if (m_btnTitle3.Value)
            {
                TitleWhich = 3;
                m_sel3.SetActive(true);
                SendMsg(TitleWhich);
            }
            else
            {
                m_sel3.SetActive(false);
            }
        }

        /// <summary>
        /// The achievement tab sends no request; it shows the category chooser, and a category
        /// button sends the actual list request.
        /// </summary>
        void ActAchievementBtnClick(IUIObject obj)
        {
            if (m_btnTitle4.Value)
            {
                TitleWhich = 4;
                m_sel4.SetActive(true);
                // Removes any list left from another tab so that the chooser is not shown on top
                // of old rows.
                ClearList();                        // ? 注意这个点！               
                AchievementPanel.SetActive(true);
            }
            else
            {
                // Turning the tab off also hides the chooser, because the chooser lives outside
                // the lists cleared by other tabs.
                AchievementPanel.SetActive(false);
                m_sel4.SetActive(false);
            }
        }

        /// <summary>
        /// The opening tab requests the server time and then the task list; the two replies arrive
        /// through separate callbacks.
        /// </summary>
        void ActOpeningBtnClick(IUIObject obj)
        {
            if (btnTitle5.Value)
            {
                TitleWhich = 5;
                sel5.SetActive(true);
                SendMsg(7);
                SendMsg(TitleWhich);
            }
            else
            {
                sel5.SetActive(false);
            }
        }

        /// <summary>
        /// Same pattern for the daily tab, with code 6; the reply also creates the trailing award
        /// row.
        /// </summary>
        void ActDailyBtnClick(IUIObject obj)
        {
            if (btnTitle6.Value)
            {
                TitleWhich = 6;
                sel6.SetActive(true);
                SendMsg(TitleWhich);
            }
            else
            {
                sel6.SetActive(false);
            }
        }

        // 活动-成就-点击时的返回按钮
        void ActAchiTypeBackBtnClick(IUIObject obj)
        {
            // Returns from a category list to the chooser by removing its rows and showing the
            // panel again.
            ClearList();
            AchievementPanel.SetActive(true);
            // Setting 4 resets the category headers and brings back the common headers, which
            // undoes what SetAchTypeBtnEventAdapter changed.
            TitleWhich = 4;
        }

        // 宠物赠送的页签点击后的 处理函数!
        void PetGivingBtnClick(IUIObject obj)
        {
            // On, this shows the gift panel and requests the server time and the gift list. Off,
            // it hides the panel and the marker.
            if (btnPetGiving.Value)
            {
                this.selPetGiving.SetActive(true);
                // Value 7 shows the pet gifting header through the TitleWhich setter.
                this.TitleWhich = 7;


                // Lists are cleared because this tab uses its own panel rather than a scroll list.
                this.ClearList();
                SendMsg(7);         //获取服务器时间

                this.PetGivingPanel.SetActive(true);
                // The gift list reply fills petGivingMgr's cards. The coroutine started next runs
                // on this component, so its lifetime follows this page, not the manager.
                SendMsg(9);         // 请求服务器的信息好决定  宠物奖励的 按钮能够选取 and 计算... 

                // 激活延迟 （护体定时器 ＋ Button激活 ） Active
                StartCoroutine(this.petGivingMgr.DelayEnableGetbutton());
            }
            else
            {
                this.PetGivingPanel.SetActive(false);
                this.selPetGiving.SetActive(false);
            }
        }

        /// <summary>
        /// 询问好友事件处理函数！
        /// </summary>
        /// <param name="obj"></param>
        void AskFriendBtnClick(IUIObject obj)
        {
            // On, this shows the friend panel and requests invite data. Off, it hides the panel
            // and the marker.
            if (btnAskFriends.Value)
            {
                this.selAskFriends.SetActive(true);
                this.TitleWhich = 8;

                // Clears any scroll list left from the previous tab, because the friend panel does
                // not replace them.
                this.ClearList();            // 清除列表！

                // The reply is handled by CMsg_GTC_InviteListReltCallBack, which fills
                // askFriendPanel.
                SendMsg(10);          //[活动]-[询问好友] --- 包括 终极邀请码、已邀请的好友列表 Message       
                this.askFriendPanel.gameObject.SetActive(true);
            }
            else
            {
                this.selAskFriends.SetActive(false);
                // The panel is hidden through its GameObject, because askFriendPanel is held as a
                // component reference.
                this.askFriendPanel.gameObject.SetActive(false);
            }
        }
    }
