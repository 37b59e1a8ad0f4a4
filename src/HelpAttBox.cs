/*
 * Popup for a revenge-help message. From it the player can view the named player's details, ask
 * the server to start a help fight against that player, or close the box. SetData must run first;
 * it gives the text, target name, message id, an enemy id and whether the message was already
 * handled. The look and help buttons each send a dispose request for an unhandled message, then
 * their own request. Three reply handlers, registered in Awake and removed in OnDestroy, deal with
 * the results. A successful help reply fills the shared BoxingDataSeting singleton with the enemy
 * role, enemy pet and card types, then moves on to the fight. A dispose reply marks the message
 * done and closes the box.
 */
using UnityEngine;

public class helpAttBox : MWGUIPageMobile
{
    public UIButton m_btnClose;
    public UIButton m_btnLook;
    public UIButton m_btnHelpAtt;
    public TextChangeLine m_des;

    public CheckInfo m_checkInfoPre;
    CheckInfo m_checkInfo;

    string m_name;
    int m_msgID;
    int m_enemyID;
    bool m_bDone = false;

    public listItem_Message m_lstItemMessagePanel;

    protected override void Awake()
    {
        base.Awake();

        m_des.originalWord = string.Empty;

        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_LookPropertyRelt>(CMsg_GTC_LookPropertyReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_AgreeHelpRelt>(CMsg_GTC_AgreeHelpReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_MsgDisposeRelt>(CMsg_GTC_MsgDisposeReltCallBack);
    }

    /// <summary>
    /// Handles the reply to the help request. Result 1 prepares the fight data; three enum results
    /// each show a text looked up by string id; any other result does nothing.
    /// </summary>
    private void CMsg_GTC_AgreeHelpReltCallBack(string peerID, CMsg_GTC_AgreeHelpRelt message)
    {
        if (message.m_uResult == 1)
        {
            // Marks the fight as Plunder and appends 1 then 0 to enemys; entries already in that
            // list stay ahead of these two.
            BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.Plunder;
            BoxingDataSeting.Instance.enemys.Add(1);
            BoxingDataSeting.Instance.enemys.Add(0);

            SBoxingRoleMsg enemyRole;
            // The enemy role is built field by field from m_sPlunder; the fashion id is cast from
            // unsigned to int.
            enemyRole = new SBoxingRoleMsg();
            enemyRole.m_szName = message.m_sPlunder.m_szPlayerName;
            enemyRole.m_unRoleID = message.m_sPlunder.m_unRoleID;
            enemyRole.m_ubLevel = message.m_sPlunder.m_unRoleLevel;
            enemyRole.m_ubStage = message.m_sPlunder.m_ubStage;
            enemyRole.m_unRace = message.m_sPlunder.m_byRace;
            enemyRole.m_unAttack = message.m_sPlunder.m_unAttack;
            enemyRole.m_unBlood = message.m_sPlunder.m_unBlood;
            enemyRole.m_ubSkillOneLevel = message.m_sPlunder.m_ubSkillOneLevel;
            enemyRole.m_ubSkillTwoLevel = message.m_sPlunder.m_ubSkillTwoLevel;
            enemyRole.m_ubSkillThreeLevel = message.m_sPlunder.m_ubSkillThreeLevel;
            enemyRole.m_ubRaceSkillID = message.m_sPlunder.m_ubRaceSkillID;
            enemyRole.fashionID = (int)message.m_sPlunder.m_uFashionID;

            // Only the field for the role's race receives the rate that GetTalentRate gives for
            // the race skill id with the flag true. A race value matching none of the five leaves
            // every talent field unset.
            if (enemyRole.m_unRace == (int)Race.Race_QiShi)
            {
                enemyRole.talentQishiTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)enemyRole.m_ubRaceSkillID, true).Par_1;
            }
            else if (enemyRole.m_unRace == (int)Race.Race_KuangZhan)
            {
                enemyRole.talentKuangZhanTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)enemyRole.m_ubRaceSkillID, true).Par_1;
            }
            else if (enemyRole.m_unRace == (int)Race.Race_GongJian)
            {
                enemyRole.talentGongJianTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)enemyRole.m_ubRaceSkillID, true).Par_1;
            }
            else if (enemyRole.m_unRace == (int)Race.Race_FaShi)
            {
                enemyRole.talentFaShiTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)enemyRole.m_ubRaceSkillID, true).Par_1;
            }
            else if (enemyRole.m_unRace == (int)Race.Race_CiKe)
            {
                enemyRole.talentCikeTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)enemyRole.m_ubRaceSkillID, true).Par_1;
            }

            // The finished role is stored on the singleton, which the fight code reads.
            BoxingDataSeting.Instance.enemyRoleMessages = enemyRole;

            //宠物信息
            SEnemyPetInfo ep;
            // The pet is read from the same m_sPlunder as the role, so its attack and blood are
            // the same values given to the role.
            ep = new SEnemyPetInfo();
            ep.m_szPetName = message.m_sPlunder.m_szPetName;
            ep.m_unPetID = message.m_sPlunder.m_unPetID;
            ep.m_unTpltID = message.m_sPlunder.m_unTpltID;
            ep.m_unAttack = message.m_sPlunder.m_unAttack;
            ep.m_unBlood = message.m_sPlunder.m_unBlood;
            ep.m_uLevel = message.m_sPlunder.m_uLevel;
            ep.m_unStudySkill1 = message.m_sPlunder.m_unStudySkill1;
            ep.m_unStudySkill2 = message.m_sPlunder.m_unStudySkill2;
            ep.m_unStudySkill3 = message.m_sPlunder.m_unStudySkill3;
            // Each learned skill is looked up with the flag false, unlike the race skill above,
            // and its TypeID picks the pet field to fill.
            SAttacker skill1 = PlayerDataCtrl.Instance.GetTalentRate((int)ep.m_unStudySkill1, false);
            // TypeIDs 107 to 111 each set one talent rate from Par_1. 112 and 114 also take Par_2
            // into a count field. 113 and 115 take Par_1 only. Any other TypeID leaves ep
            // unchanged.
            if (skill1.TypeID == 107)
            {
                ep.talentQishiTalentRate = skill1.Par_1;
            }
            else if (skill1.TypeID == 108)
            {
                ep.talentKuangZhanTalentRate = skill1.Par_1;
            }
            else if (skill1.TypeID == 109)
            {
                ep.talentGongJianTalentRate = skill1.Par_1;
            }
            else if (skill1.TypeID == 110)
            {
                ep.talentFaShiTalentRate = skill1.Par_1;
            }
            else if (skill1.TypeID == 111)
            {
                ep.talentCikeTalentRate = skill1.Par_1;
            }
            else if (skill1.TypeID == 112)
            {
                ep.seckillRate = skill1.Par_1;
                ep.seckillNum = skill1.Par_2;
            }
            else if (skill1.TypeID == 113)
            {
                ep.sleep = skill1.Par_1;
            }
            else if (skill1.TypeID == 114)
            {
                ep.rebirthRate = skill1.Par_1;
                ep.rebirthNum = skill1.Par_2;
            }
            else if (skill1.TypeID == 115)
            {
                ep.chaos = skill1.Par_1;
            }
            //第二天赋技能

            SAttacker skill2 = PlayerDataCtrl.Instance.GetTalentRate((int)ep.m_unStudySkill2, false);
            // Skills are applied in order 1, 2, 3, so a later skill overwrites an earlier one with
            // the same TypeID. For example, if skill1 and skill3 both have TypeID 107,
            // talentQishiTalentRate ends up with skill3's Par_1.
            if (skill2.TypeID == 107)
            {
                ep.talentQishiTalentRate = skill2.Par_1;
            }
            else if (skill2.TypeID == 108)
            {
                ep.talentKuangZhanTalentRate = skill2.Par_1;
            }
            else if (skill2.TypeID == 109)
            {
                ep.talentGongJianTalentRate = skill2.Par_1;
            }
            else if (skill2.TypeID == 110)
            {
                ep.talentFaShiTalentRate = skill2.Par_1;
            }
            else if (skill2.TypeID == 111)
            {
                ep.talentCikeTalentRate = skill2.Par_1;
            }
            else if (skill2.TypeID == 112)
            {
                ep.seckillRate = skill2.Par_1;
                ep.seckillNum = skill2.Par_2;
            }
            else if (skill2.TypeID == 113)
            {
                ep.sleep = skill2.Par_1;
            }
            else if (skill2.TypeID == 114)
            {
                ep.rebirthRate = skill2.Par_1;
                ep.rebirthNum = skill2.Par_2;
            }
            else if (skill2.TypeID == 115)
            {
                ep.chaos = skill2.Par_1;
            }
            //第三天赋技能

            SAttacker skill3 = PlayerDataCtrl.Instance.GetTalentRate((int)ep.m_unStudySkill3, false);
            // Third and last skill: its values win over the first two skills wherever the TypeIDs
            // match.
            if (skill3.TypeID == 107)
            {
                ep.talentQishiTalentRate = skill3.Par_1;
            }
            else if (skill3.TypeID == 108)
            {
                ep.talentKuangZhanTalentRate = skill3.Par_1;
            }
            else if (skill3.TypeID == 109)
            {
                ep.talentGongJianTalentRate = skill3.Par_1;
            }
            else if (skill3.TypeID == 110)
            {
                ep.talentFaShiTalentRate = skill3.Par_1;
            }
            else if (skill3.TypeID == 111)
            {
                ep.talentCikeTalentRate = skill3.Par_1;
            }
            else if (skill3.TypeID == 112)
            {
                ep.seckillRate = skill3.Par_1;
                ep.seckillNum = skill3.Par_2;
            }
            else if (skill3.TypeID == 113)
            {
                ep.sleep = skill3.Par_1;
            }
            else if (skill3.TypeID == 114)
            {
                ep.rebirthRate = skill3.Par_1;
                ep.rebirthNum = skill3.Par_2;
            }
            else if (skill3.TypeID == 115)
            {
                ep.chaos = skill3.Par_1;
            }

            // The pet data is stored before the card types so the singleton holds role, pet and
            // cards together before the branch below.
            BoxingDataSeting.Instance.enemyPetMessages = ep;
            // Appends six card types in a fixed order: 0, 1, 1, 2, 1, 0. Existing entries in
            // cardsType are kept ahead of them.
            BoxingDataSeting.Instance.cardsType.Add(0);
            BoxingDataSeting.Instance.cardsType.Add(1);
            BoxingDataSeting.Instance.cardsType.Add(1);
            BoxingDataSeting.Instance.cardsType.Add(2);
            BoxingDataSeting.Instance.cardsType.Add(1);
            BoxingDataSeting.Instance.cardsType.Add(0);


            // If either the friend role id or the current pet id is non-zero, the UI is locked and
            // the role position view is shown with the player's position instead of changing
            // state. Only when both ids are zero does the game go straight to the fight state.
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
        else if (message.m_uResult == (uint)AGREEHELPRESULTDEFINE.AGREEHELPRESULTDEFINE_NOHELP)
        {
            // Each of the three failure results shows its own text: string 59, 57 or 831.
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(59), true);
        }
        else if (message.m_uResult == (uint)AGREEHELPRESULTDEFINE.AGREEHELPRESULTDEFINE_NOTFIND)
        {
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(57), true);
        }
        else if (message.m_uResult == (uint)AGREEHELPRESULTDEFINE.AGREEHELPRESULTDEFINE_HELPED)
        {
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(831), true);
        }
    }

    /// <summary>
    /// Each look reply creates a new CheckInfo as a child of this box, at a fixed local position,
    /// and passes it the enemy data along with this box.
    /// </summary>
    void CMsg_GTC_LookPropertyReltCallBack(string peerId, CMsg_GTC_LookPropertyRelt message)
    {
        m_checkInfo = Instantiate(m_checkInfoPre) as CheckInfo;
        m_checkInfo.transform.parent = transform;
        m_checkInfo.transform.localPosition = new Vector3(-52f, 278f, -10f);
        m_checkInfo.SetData(message.m_sEnemy, this);
    }

    /// <summary>
    /// Only result 1 records the id: always on the list item, and in the panel's attack done list
    /// when the panel is set. The box closes for every result.
    /// </summary>
    private void CMsg_GTC_MsgDisposeReltCallBack(string peerID, CMsg_GTC_MsgDisposeRelt message)
    {
        if (message.m_uResult == 0)
        {

        }
        else if (message.m_uResult == 1)
        {
            m_lstItemMessagePanel.m_doMsgIDLst.Add(m_msgID);
            if (m_lstItemMessagePanel.m_messagePanel != null)
            {
                m_lstItemMessagePanel.m_messagePanel.m_attIDDone.Add(m_msgID);
            }
        }
        gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
    }

    public void SetData(string des, string name, int msgID, int enemyID, bool done)
    {
        m_des.originalWord = des;
        m_des.isChangeLine = true;
        m_name = name;
        m_msgID = msgID;
        m_enemyID = enemyID;
        m_bDone = done;
    }

    protected override void Start()
    {
        base.Start();

        // Viewing details also marks an unhandled message as handled. The look request is sent
        // regardless of the done flag, and its reply creates the info view.
        m_btnLook.SetValueChangedDelegate(delegate(IUIObject io)
        {

            MusicCtrl1.Instance.PlayButtonSound();
            if (!m_bDone)
            {
                CMsg_CTG_MsgDisposeReq msg = new CMsg_CTG_MsgDisposeReq();
                msg.m_unMsgID = (uint)m_msgID;
                NetworkMaster.Instance.SendMsg(msg);
            }

            CMsg_CTG_LookPropertyReq lookMsg = new CMsg_CTG_LookPropertyReq();
            lookMsg.m_szRoleName = m_name;
            NetworkMaster.Instance.SendMsg(lookMsg);
        });

        m_btnHelpAtt.SetValueChangedDelegate(delegate(IUIObject io)
        {
            Debug.Log("帮助复仇");
            MusicCtrl1.Instance.PlayButtonSound();
            // The dispose request is sent before the name check below, so it goes out even when
            // the help request is refused locally.
            if (!m_bDone)
            {
                CMsg_CTG_MsgDisposeReq msg = new CMsg_CTG_MsgDisposeReq();
                msg.m_unMsgID = (uint)m_msgID;
                NetworkMaster.Instance.SendMsg(msg);
            }
            
            // The help request is sent only when the target name differs from the player's own
            // name; otherwise text 856 is shown and nothing more is sent.
            if (PlayerDataCtrl.Instance.m_strName != m_name)
            {
                CMsg_CTG_AgreeHelpReq friendMsg = new CMsg_CTG_AgreeHelpReq();
                friendMsg.m_unMsgID = (uint)m_msgID;
                friendMsg.m_szRoleName = m_name;
                // The request carries the message id, the target name and the enemy help type.
                friendMsg.m_unType = (uint)CGAGREEHELPDEFINE.CGAGREEHELPDEFINE_ENEMY;
                NetworkMaster.Instance.SendMsg(friendMsg);
            }
            else
            {
                GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(856), true);
            }
        });

        m_btnClose.SetValueChangedDelegate(delegate(IUIObject io)
        {
   
            MusicCtrl1.Instance.PlayButtonSound();
            gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
        });
    }

    protected override void Update()
    {
        base.Update();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();

        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_LookPropertyRelt>(CMsg_GTC_LookPropertyReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_AgreeHelpRelt>(CMsg_GTC_AgreeHelpReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_MsgDisposeRelt>(CMsg_GTC_MsgDisposeReltCallBack);
    }
}
