/*
 * A pop-up panel for one attack message, with view, attack, fair-fight and close buttons; the
 * first three send requests through NetworkMaster. It registers three reply handlers in Awake and
 * removes them in OnDestroy, so replies reach it only while it exists. SetData must run before any
 * button press, because the buttons use the stored message ID, name, done flag and enemy ID. On a
 * successful attack reply, it fills the shared BoxingDataSeting with the opponent's role, pet and
 * card data. It then either opens the position selector or switches straight to the fight state.
 */
using System.Collections.Generic;
using UnityEngine;
using Debuger;

/// <summary>
/// 袭击盒子
/// </summary>
public class plunderBox : MWGUIPageMobile
{
    public UIButton m_btnClose;
    public UIButton m_btnLook;
    public UIButton m_btnAtt;
    public UIButton m_btnFriAtt;
    public TextChangeLine m_des;
    public GameObject windowTitle;
    public CheckInfo m_checkInfoPre;
    private CheckInfo m_checkInfo;
    private string m_name;
    public FriendAttBox m_friendAttBoxPre;
    private FriendAttBox m_friendAttBox;
    private int m_msgID;
    private bool m_bDone;
    public listItem_Message m_lstItemMessagePanel;
    public TitleTipsDes m_titleTipsPre;
    private TitleTipsDes m_titleTips;
    private GameObject m_gamobjectTem;//临时的物体，作为对话框的parent
    private int m_enemyID;
    public Transform checkInfoAnchor;
    public Transform friendAttBoxAnchor;

    protected override void Awake()
    {
        base.Awake();
        // The description starts empty so no text shows before SetData supplies it.
        this.m_des.originalWord = string.Empty;
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_LookPropertyRelt>(this.CMsg_GTC_LookPropertyReltCallBack);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_RevengeRelt>(this.CMsg_GTC_RevengeReltCallBack);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_MsgDisposeRelt>(this.CMsg_GTC_MsgDisposeReltCallBack);
    }
	#region
    /// <summary>
    /// Hides this panel's description and title first. It then creates the info view as a child of
    /// this panel at checkInfoAnchor and fills it with the enemy data from the reply.
    /// </summary>
    private void CMsg_GTC_LookPropertyReltCallBack(string peerId, CMsg_GTC_LookPropertyRelt message)
    {
        this.DisplayCtrl();
        this.m_checkInfo = Instantiate(this.m_checkInfoPre) as CheckInfo;
        this.m_checkInfo.transform.parent = this.transform;
        this.m_checkInfo.transform.localPosition = checkInfoAnchor.localPosition;
        this.m_checkInfo.SetData(message.m_sEnemy,null);
    }
    /// <summary>
    /// 该UI的隐藏显示
    /// </summary>
    private void DisplayCtrl()
    {
        this.m_des.gameObject.SetActive(false);
        this.windowTitle.SetActive(false);
    }
	#endregion

    

    #region 发起挑战

    /// <summary>
    /// 发起挑战回复
    /// </summary>
    /// <param name="peerID"></param>
    /// <param name="message"></param>
    private void CMsg_GTC_RevengeReltCallBack(string peerID, CMsg_GTC_RevengeRelt message)
    {
        // Result 1 prepares a plunder fight. Results 0, 2, 3, 4 and 5 each show a prompt by text
        // index. Any other value does nothing.
        if (message.m_uResult == 1)//返回袭击信息
        {
            //给BoxingDataSeting数据
            //战斗类型
            BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.Plunder;
            
            //敌人
            BoxingDataSeting.Instance.enemys.Add(1);
            // Each success appends 1 then 0 to enemys, after whatever the list already holds,
            // because nothing clears it here.
            BoxingDataSeting.Instance.enemys.Add(0);
            
            //玩家信息
            SBoxingRoleMsg roleMessages = new SBoxingRoleMsg();
            // Role stats are copied field by field from the reply's m_sPlunder block into a new
            // SBoxingRoleMsg.
            roleMessages.m_szName = message.m_sPlunder.m_szPlayerName;
            roleMessages.m_unRoleID = message.m_sPlunder.m_unRoleID;
            roleMessages.m_ubLevel = message.m_sPlunder.m_unRoleLevel;
            roleMessages.m_ubStage = message.m_sPlunder.m_ubStage;
            roleMessages.m_unRace = message.m_sPlunder.m_byRace;
            roleMessages.m_unAttack = message.m_sPlunder.m_unAttack;
            roleMessages.m_unBlood = message.m_sPlunder.m_unBlood;
            roleMessages.m_ubSkillOneLevel= message.m_sPlunder.m_ubSkillOneLevel;
            roleMessages.m_ubSkillTwoLevel = message.m_sPlunder.m_ubSkillTwoLevel;
            roleMessages.m_ubSkillThreeLevel = message.m_sPlunder.m_ubSkillThreeLevel;
            roleMessages.m_ubRaceSkillID = message.m_sPlunder.m_ubRaceSkillID;
            roleMessages.fashionID = (int)message.m_sPlunder.m_uFashionID;
            // Only the talent rate field for race 1 to 5 is set, using Par_1 of the race skill
            // lookup. For race 3, that value goes to talentGongJianTalentRate. Other races leave
            // all five at their defaults.
            if (roleMessages.m_unRace == 1)//骑士
            {
                roleMessages.talentQishiTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)roleMessages.m_ubRaceSkillID, true).Par_1;
            }
            else if (roleMessages.m_unRace == 2)
            {
                roleMessages.talentKuangZhanTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)roleMessages.m_ubRaceSkillID, true).Par_1;
            }
            else if (roleMessages.m_unRace == 3)
            {
                roleMessages.talentGongJianTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)roleMessages.m_ubRaceSkillID, true).Par_1;
            }
            else if (roleMessages.m_unRace == 4)
            {
                roleMessages.talentFaShiTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)roleMessages.m_ubRaceSkillID, true).Par_1;
            }
            else if (roleMessages.m_unRace == 5)
            {
                roleMessages.talentCikeTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)roleMessages.m_ubRaceSkillID, true).Par_1;
            }
            BoxingDataSeting.Instance.enemyRoleMessages = roleMessages;
            
            //宠物信息
            SEnemyPetInfo enemyPetMessages = new SEnemyPetInfo();
            // Pet data comes from the same m_sPlunder block. Its attack and blood are the same
            // values given to the role above.
            enemyPetMessages.m_szPetName = message.m_sPlunder.m_szPetName;
            enemyPetMessages.m_unPetID = message.m_sPlunder.m_unPetID;
            enemyPetMessages.m_unTpltID = message.m_sPlunder.m_unTpltID;
            enemyPetMessages.m_unAttack = message.m_sPlunder.m_unAttack;
            enemyPetMessages.m_unBlood = message.m_sPlunder.m_unBlood;
            enemyPetMessages.m_uLevel = message.m_sPlunder.m_uLevel;
            enemyPetMessages.m_unStudySkill1 = message.m_sPlunder.m_unStudySkill1;
            enemyPetMessages.m_unStudySkill2 = message.m_sPlunder.m_unStudySkill2;
            enemyPetMessages.m_unStudySkill3 = message.m_sPlunder.m_unStudySkill3;

            // Each learned skill is looked up with false, and its TypeID picks the field to fill.
            // 107 to 111 set one talent rate, 112 and 114 set a rate and a count from Par_1 and
            // Par_2, and 113 and 115 set one value. Any other TypeID leaves the pet unchanged.
            SAttacker attacker1 = PlayerDataCtrl.Instance.GetTalentRate((int)enemyPetMessages.m_unStudySkill1,false);
            if (attacker1.TypeID == 107)
            {
                enemyPetMessages.talentQishiTalentRate = attacker1.Par_1;
            }
            else if (attacker1.TypeID == 108)
            {
                enemyPetMessages.talentKuangZhanTalentRate = attacker1.Par_1;
            }
            else if (attacker1.TypeID == 109)
            {
                enemyPetMessages.talentGongJianTalentRate = attacker1.Par_1;
            }
            else if (attacker1.TypeID == 110)
            {
                enemyPetMessages.talentFaShiTalentRate = attacker1.Par_1;
            }
            else if (attacker1.TypeID == 111)
            {
                enemyPetMessages.talentCikeTalentRate = attacker1.Par_1;
            }
            else if (attacker1.TypeID == 112)
            {
                enemyPetMessages.seckillRate = attacker1.Par_1;
                enemyPetMessages.seckillNum = attacker1.Par_2;
            }
            else if (attacker1.TypeID == 113)
            {
                enemyPetMessages.sleep = attacker1.Par_1;
            }
            else if (attacker1.TypeID == 114)
            {
                enemyPetMessages.rebirthRate = attacker1.Par_1;
                enemyPetMessages.rebirthNum = attacker1.Par_2;
            }
            else if (attacker1.TypeID == 115)
            {
                enemyPetMessages.chaos = attacker1.Par_1;
            }

            // The second skill uses the same mapping. If it shares a TypeID with the first, its
            // values overwrite the first skill's.
            SAttacker attacker2 = PlayerDataCtrl.Instance.GetTalentRate((int)enemyPetMessages.m_unStudySkill2, false);
            if (attacker2.TypeID == 107)
            {
                enemyPetMessages.talentQishiTalentRate = attacker2.Par_1;
            }
            else if (attacker2.TypeID == 108)
            {
                enemyPetMessages.talentKuangZhanTalentRate = attacker2.Par_1;
            }
            else if (attacker2.TypeID == 109)
            {
                enemyPetMessages.talentGongJianTalentRate = attacker2.Par_1;
            }
            else if (attacker2.TypeID == 110)
            {
                enemyPetMessages.talentFaShiTalentRate = attacker2.Par_1;
            }
            else if (attacker2.TypeID == 111)
            {
                enemyPetMessages.talentCikeTalentRate = attacker2.Par_1;
            }
            else if (attacker2.TypeID == 112)
            {
                enemyPetMessages.seckillRate = attacker2.Par_1;
                enemyPetMessages.seckillNum = attacker2.Par_2;
            }
            else
                if (attacker2.TypeID == 113)
                {
                    enemyPetMessages.sleep = attacker2.Par_1;
                }
                else if (attacker2.TypeID == 114)
                {
                    enemyPetMessages.rebirthRate = attacker2.Par_1;
                    enemyPetMessages.rebirthNum = attacker2.Par_2;
                }
                else if (attacker2.TypeID == 115)
                {
                    enemyPetMessages.chaos = attacker2.Par_1;
                }

            // The third skill uses the same mapping. Its values win over any earlier skill with
            // the same TypeID.
            SAttacker attacker3 = PlayerDataCtrl.Instance.GetTalentRate((int)enemyPetMessages.m_unStudySkill3, false);
            if (attacker3.TypeID == 107)
            {
                enemyPetMessages.talentQishiTalentRate = attacker3.Par_1;
            }
            else if (attacker3.TypeID == 108)
            {
                enemyPetMessages.talentKuangZhanTalentRate = attacker3.Par_1;
            }
            else if (attacker3.TypeID == 109)
            {
                enemyPetMessages.talentGongJianTalentRate = attacker3.Par_1;
            }
            else if (attacker3.TypeID == 110)
            {
                enemyPetMessages.talentFaShiTalentRate = attacker3.Par_1;
            }
            else if (attacker3.TypeID == 111)
            {
                enemyPetMessages.talentCikeTalentRate = attacker3.Par_1;
            }
            else if (attacker3.TypeID == 112)
            {
                enemyPetMessages.seckillRate = attacker3.Par_1;
                enemyPetMessages.seckillNum = attacker3.Par_2;
            }
            else
                if (attacker3.TypeID == 113)
                {
                    enemyPetMessages.sleep = attacker3.Par_1;
                }
                else if (attacker3.TypeID == 114)
                {
                    enemyPetMessages.rebirthRate = attacker3.Par_1;
                    enemyPetMessages.rebirthNum = attacker3.Par_2;
                }
                else if (attacker3.TypeID == 115)
                {
                    enemyPetMessages.chaos = attacker3.Par_1;
                }

            BoxingDataSeting.Instance.enemyPetMessages = enemyPetMessages;

            //卡牌
            CopyServerTemplate copyTemplate = DataManager.GetCopyServer(9005u);
            // The slot layout built from copy template 9005 is appended to cardsType one entry at
            // a time, cast to int. Earlier entries in the list are kept.
            List<uint> cardNum = BuildCardSlotArrange_Melreria.BuildCardSlotArrange(copyTemplate);
            for (int i = 0; i < cardNum.Count; i++)
            {
                BoxingDataSeting.Instance.cardsType.Add((int)cardNum[i]);
            }

            // If either the friend role ID or the current pet ID is nonzero, the position selector
            // opens and the UI locks. Only when both are 0 does the fight state start at once.
            if (BoxingDataSeting.Instance.friendMessage.m_unRoleID != 0 || PlayerDataCtrl.Instance.curPet.m_uID != 0)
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
        else if (message.m_uResult == 0)//该对手还没准备好
        {
            // Result 0 shows text index 826; results 2, 3, 4 and 5 show 59, 58, 57 and 831
            // respectively.
            SetTitle(826);
        }
        else if (message.m_uResult == 2)//次数不够
        {
            SetTitle(59);
        }
        else if (message.m_uResult == 3)//体力不足
        {
            SetTitle(58);
        }
        else if (message.m_uResult == 4)//金币不足
        {
            SetTitle(57);
        }
        else if (message.m_uResult == 5)//没有找到角色
        {
            SetTitle(831);
        }
    }

    /// <summary>
    /// 设置标题
    /// </summary>
    private void SetTitle(int excelPos)
    {
        // The index is passed straight to MelreriaTools.ShowPw, with nothing else done here.
        MelreriaTools.ShowPw(excelPos);
        
       
    }

    #endregion

    #region 处理消息回复
    /// <summary>
    /// 处理消息的回复，返回处理过的信息的ID以及操作结果（是否已经处理过）
    /// </summary>
    /// <param name="peerID"></param>
    /// <param name="message"></param>
    private void CMsg_GTC_MsgDisposeReltCallBack(string peerID, CMsg_GTC_MsgDisposeRelt message)
    {
        // Result 1 records this panel's stored message ID, not an ID taken from the reply, in the
        // list panel's handled IDs. Result 0 changes nothing.
        if (message.m_uResult == 0)//已经处理过
        {

        }
        else if (message.m_uResult == 1)
        {
            //在返回里添加index
            this.m_lstItemMessagePanel.m_doMsgIDLst.Add(this.m_msgID);
        }
    }
    #endregion

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="des"></param>
    /// <param name="name"></param>
    /// <param name="msgID"></param>
    /// <param name="done"></param>
    public void SetData(string des, string name, int msgID,bool done,int enemyID)
    {
        // The text is shown with line breaking enabled. The other values are only stored for the
        // button handlers and the fair-fight box.
        this.m_des.originalWord = des;
        this.m_des.isChangeLine = true;
        this.m_name = name;
        this.m_msgID = msgID;
        this.m_bDone = done;
        this.m_enemyID = enemyID;
    }

    

	protected override void Start() {
		base.Start();
		
        //点击查看角色属性
        this.m_btnLook.SetValueChangedDelegate((IUIObject io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            if (this.m_bDone == false)
            {
                //发送处理过的数据
                CMsg_CTG_MsgDisposeReq msgDoRadomingInfo = new CMsg_CTG_MsgDisposeReq();
                msgDoRadomingInfo.m_unMsgID = (uint)this.m_msgID;
                NetworkMaster.Instance.SendMsg(msgDoRadomingInfo);
            }
            //查看对手属性
            CMsg_CTG_LookPropertyReq look = new CMsg_CTG_LookPropertyReq();
            // Properties are requested by opponent name, and the reply arrives in
            // CMsg_GTC_LookPropertyReltCallBack.
            look.m_szRoleName = m_name;
            NetworkMaster.Instance.SendMsg(look);
        });
        //立即发起挑战
        this.m_btnAtt.SetValueChangedDelegate((IUIObject io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            if (this.m_bDone == false)
            {
                //发送处理过的数据
                CMsg_CTG_MsgDisposeReq msgDoRadomingInfo = new CMsg_CTG_MsgDisposeReq();
                msgDoRadomingInfo.m_unMsgID = (uint)this.m_msgID;
                NetworkMaster.Instance.SendMsg(msgDoRadomingInfo);
            }
            // The attack request carries both the message ID and the opponent name. Its reply is
            // handled by CMsg_GTC_RevengeReltCallBack.
            CMsg_CTG_RevengeReq att = new CMsg_CTG_RevengeReq();
            att.m_unMsgID = (uint)this.m_msgID;
            att.m_szRoleName = m_name;
            NetworkMaster.Instance.SendMsg(att);
        });
        
        //公平竞技
        this.m_btnFriAtt.SetValueChangedDelegate((IUIObject io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            if (this.m_bDone == false)
            {
                //发送处理过的数据
                CMsg_CTG_MsgDisposeReq msgDoRadomingInfo = new CMsg_CTG_MsgDisposeReq();
                msgDoRadomingInfo.m_unMsgID = (uint)this.m_msgID;
                NetworkMaster.Instance.SendMsg(msgDoRadomingInfo);
            }
            // A new fair-fight box is created on each press, as a child of this panel at
            // friendAttBoxAnchor.
            this.m_friendAttBox = Instantiate(this.m_friendAttBoxPre) as FriendAttBox;
            this.m_friendAttBox.transform.parent = this.transform;
            this.m_friendAttBox.transform.localPosition = friendAttBoxAnchor.localPosition;

            // An object tagged AsMessagePlane must exist at this point; it is moved to z 30 while
            // keeping its x and y.
            GameObject asMessagePlane = GameObject.FindGameObjectWithTag("AsMessagePlane");
            Vector3 screenMessagePos = asMessagePlane.transform.localPosition;
            asMessagePlane.transform.localPosition = new Vector3(screenMessagePos.x, screenMessagePos.y, 30f);

		

			// The box receives the message ID and enemy ID only after it and the message plane
			// have been positioned.
			this.m_friendAttBox.SetData(this.m_msgID,this.m_enemyID);
        });
        this.m_btnClose.SetValueChangedDelegate((IUIObject io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            // Closing is delegated to the ShowBoxActions component, which must be on this same
            // object.
            this.gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
        });
	}

	protected override void Update() {
		base.Update();
	}

	protected override void OnDestroy() {
		base.OnDestroy();
		// Removes the same three handlers Awake added, using the same method groups, so a
		// destroyed panel no longer receives replies.
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_LookPropertyRelt>(this.CMsg_GTC_LookPropertyReltCallBack);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_RevengeRelt>(this.CMsg_GTC_RevengeReltCallBack);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_MsgDisposeRelt>(this.CMsg_GTC_MsgDisposeReltCallBack);
	}
}
