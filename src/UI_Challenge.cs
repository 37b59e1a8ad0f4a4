/*
 * Drives a two-tab arena page. The challenge tab lists opponents from the server and starts a
 * fight against the chosen one, and the exchange tab lists items with a countdown to the next list
 * refresh. Awake registers five network reply handlers, and OnDestroy removes them through Uninit.
 * Start wires the tabs so that selecting one sends a server-time request and then that tab's list
 * request, plus a points request for the exchange tab. The server time is cached in m_curSerTime
 * and subtracted from absolute timestamps in later replies to get remaining seconds. The
 * enter-coliseum reply fills m_dicChallenge, which the challenge-result handler reads through
 * m_curChallengeID, and the item-list reply arms the countdown that Update advances each frame.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;
using Debuger;

/// <summary>
/// Replies for both tabs build rows into their own scroll lists, and each created row is given a
/// back-reference to this page.
/// </summary>
public class UI_Challenge : MWGUIPageMobile
{
    /// <summary>
    /// 列表最大个数
    /// </summary>
    private const int MAXITEMCOUNT = 10;
    #region 组件...
    /// <summary>
    /// 挑战 单选按钮
    /// </summary>
    public UIRadioBtn m_tabChallenge;
    /// <summary>
    /// 兑换 单选按钮
    /// </summary>
    public UIRadioBtn m_tabExchange;
    /// <summary>
    /// 通用列表
    /// </summary>
    public UIScrollList m_list;
    /// <summary>
    /// 挑战 Item预制体 
    /// </summary>
    public GameObject m_itemChallenge;
    /// <summary>
    /// 兑换 Item预制体
    /// </summary>
    public GameObject m_itemExchange;
    /// <summary>
    /// 挑战界面描述
    /// </summary>
    public TextMesh m_des;
    /// <summary>
    /// 当前排名
    /// </summary>
    public TextMesh m_currPaiMing;
    /// <summary>
    /// 挑战次数展示
    /// </summary>
    public TextMesh m_challgeCount;
    /// <summary>
    /// 当前排名文本
    /// </summary>
    public TextMesh m_PaiMingText;
    /// <summary>
    /// 挑战次数文本
    /// </summary>
    public TextMesh m_CountText;
    /// <summary>
    /// 当前积分
    /// </summary>
    public TextMesh m_currJiFen;
    /// <summary>
    /// 刷新 按钮
    /// </summary>
    public UIButton m_btnRefresh;
    /// <summary>
    /// 刷新时间
    /// </summary>
    public TextMesh m_refreshTime;
    /// <summary>
    /// 积分文本
    /// </summary>
    public TextMesh m_JiFenText;
    /// <summary>
    /// 刷新时间文本
    /// </summary>
    public TextMesh m_refreshTimeText;
    /// <summary>
    /// Scroll list for exchange rows; m_list holds only challenge rows, and every list reply clears
    /// both of them.
    /// </summary>
    public UIScrollList m_listExchange;
    /// <summary>
    /// Shows text 510 when a list reply has no entries, and is emptied when a reply has some.
    /// </summary>
    public TextMesh m_text;
    /// <summary>
    /// Only one of these two titles is active at a time; SetWhichTab switches them whenever a list
    /// reply arrives.
    /// </summary>
    public GameObject m_challengeTitle;
    public GameObject m_exchangeTitle;
    #endregion

    #region 变量...
    /// <summary>
    /// 开始倒计时
    /// </summary>
    private bool m_bStartTime = false;
    /// <summary>
    /// 时间增量
    /// </summary>
    private float m_timePlus = 0;
    /// <summary>
    /// 保存临时值
    /// </summary>
    private int m_myTime = 0;
    /// <summary>
    /// 开始时间
    /// </summary>
    private int m_startTime = 0;

    /// <summary>
    /// 列表数据
    /// </summary>
    private UIListItem[] m_listItemChallenge = new UIListItem[MAXITEMCOUNT];
    /// <summary>
    /// 兑换数据
    /// </summary>
    private UIListItem[] m_listItemExchange = new UIListItem[MAXITEMCOUNT];
    /// <summary>
    /// 当前所选择的挑战列表id
    /// </summary>
    public int m_curChallengeID = 0;
    /// <summary>
    /// 当前服务器时间
    /// </summary>
    private int m_curSerTime = 0;
    #endregion

    #region 组件设置
    public GameObject m_desPos;
    public TextMesh m_desExchange;
    #endregion

    #region Unity回调
    protected override void Awake()
    {
        // The base Awake runs before the labels are reset and the handlers are registered.
        base.Awake();

        //初始化为空字符串
        m_text.text = String.Empty;
        m_currPaiMing.text = String.Empty;
        m_challgeCount.text = String.Empty;
        m_currJiFen.text = String.Empty;
        m_refreshTime.text = String.Empty;

        //初始化字符串描述
        m_des.text = TextManager.Instance.GetString(27);
        m_PaiMingText.text = TextManager.Instance.GetString(33);
        m_CountText.text = TextManager.Instance.GetString(29);

        // 注册网络消息
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EnterColiseumRelt>(this.CMsg_GTC_EnterColiseumReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ConvertItemListRelt>(this.CMsg_GTC_ConvertItemListReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_RefreshIntegralRelt>(this.CMsg_GTC_RefreshIntegralReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ChallegenRelt>(this.CMsg_GTC_ChallegenReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ServersTimeRelt>(this.CMsg_GTC_ServersTimeReltCallBack);
    }

    /// <summary>
    /// Caches the server clock, which is 0 until the first reply. The list handlers subtract it
    /// from absolute award and refresh times, and SetTime treats the difference as seconds.
    /// </summary>
    private void CMsg_GTC_ServersTimeReltCallBack(string peerId, CMsg_GTC_ServersTimeRelt message)
    {
        m_curSerTime = (int)message.m_unServersTime;
    }

    /// <summary>
    /// Handles the result of a challenge request. Result 0 only logs a warning, result 1 copies the
    /// selected opponent and pet into BoxingDataSeting and starts or prepares the fight, and any
    /// other value does nothing.
    /// </summary>
    private void CMsg_GTC_ChallegenReltCallBack(string peerId, CMsg_GTC_ChallegenRelt message)
    {
        //战斗失败
        if (message.m_uResult == 0)
        {
            Deb.LogWarning("ChallegenRelt_failed!");
        }
        //战斗并且成功
        else if (message.m_uResult == 1)
        {
           
            // The shared battle settings are only assigned or appended to here, so enemys and
            // cardsType gain new entries on each successful reply.
            BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.Challenge;
            BoxingDataSeting.Instance.enemys.Add(1);
            BoxingDataSeting.Instance.enemys.Add(0);
            //战斗对象角色信息
            SBoxingRoleMsg roleMsg = new SBoxingRoleMsg();
            // m_curChallengeID must be a role id that the last enter-coliseum reply stored in
            // m_dicChallenge. Otherwise the indexer throws KeyNotFoundException and none of the
            // following setup runs.
            roleMsg.m_szName = m_dicChallenge[m_curChallengeID].m_szPlayerName;
            roleMsg.m_unRoleID = m_dicChallenge[m_curChallengeID].m_unRoleID;
            roleMsg.m_ubLevel = m_dicChallenge[m_curChallengeID].m_unRoleLevel;
            roleMsg.m_ubStage = m_dicChallenge[m_curChallengeID].m_ubStage;
            roleMsg.m_unRace = m_dicChallenge[m_curChallengeID].m_byRace;
            roleMsg.m_unAttack = m_dicChallenge[m_curChallengeID].m_unRoleAttack;
            roleMsg.m_unBlood = m_dicChallenge[m_curChallengeID].m_unRoleHP;
            roleMsg.m_ubSkillOneLevel = m_dicChallenge[m_curChallengeID].m_ubSkillOneLevel;
            roleMsg.m_ubSkillTwoLevel = m_dicChallenge[m_curChallengeID].m_ubSkillTwoLevel;
            roleMsg.m_ubSkillThreeLevel = m_dicChallenge[m_curChallengeID].m_ubSkillThreeLevel;
            roleMsg.m_ubRaceSkillID = m_dicChallenge[m_curChallengeID].m_ubRaceSkillID;
            roleMsg.fashionID = (int)m_dicChallenge[m_curChallengeID].m_uFashionID;


            // Only races 1 to 5 get a talent rate, each into its own field, taken from Par_1 of
            // the race skill looked up with true. Any other race leaves all five talent fields
            // untouched.
            if (roleMsg.m_unRace == 1)
            {
                roleMsg.talentQishiTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)roleMsg.m_ubRaceSkillID, true).Par_1;
            }
            else if (roleMsg.m_unRace == 2)
            {
                roleMsg.talentKuangZhanTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)roleMsg.m_ubRaceSkillID, true).Par_1;
            }
            else if (roleMsg.m_unRace == 3)
            {
                roleMsg.talentGongJianTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)roleMsg.m_ubRaceSkillID, true).Par_1;
            }
            else if (roleMsg.m_unRace == 4)
            {
                roleMsg.talentFaShiTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)roleMsg.m_ubRaceSkillID, true).Par_1;
            }
            else if (roleMsg.m_unRace == 5)
            {
                roleMsg.talentCikeTalentRate = PlayerDataCtrl.Instance.GetTalentRate((int)roleMsg.m_ubRaceSkillID, true).Par_1;
            }

            BoxingDataSeting.Instance.enemyRoleMessages = roleMsg;

            //战斗对象宠物
            SEnemyPetInfo petinfo = new SEnemyPetInfo();
            petinfo.m_szPetName= m_dicChallenge[m_curChallengeID].m_szPetName;
            petinfo.m_unPetID = m_dicChallenge[m_curChallengeID].m_unPetID;
            petinfo.m_unTpltID= m_dicChallenge[m_curChallengeID].m_unTpltID;
            petinfo.m_unAttack = m_dicChallenge[m_curChallengeID].m_unAttack;
            petinfo.m_unBlood = m_dicChallenge[m_curChallengeID].m_unBlood;
            petinfo.m_unQuality = m_dicChallenge[m_curChallengeID].m_unQuality;
            petinfo.m_uLevel = m_dicChallenge[m_curChallengeID].m_uLevel;
            petinfo.m_unStudySkill1 = m_dicChallenge[m_curChallengeID].m_unStudySkill1;
            petinfo.m_unStudySkill2 = m_dicChallenge[m_curChallengeID].m_unStudySkill2;
            petinfo.m_unStudySkill3 = m_dicChallenge[m_curChallengeID].m_unStudySkill3;

            // Each learned pet skill is looked up with false, and its TypeID from 107 to 115 picks
            // which fields receive Par_1, plus Par_2 for 112 and 114. Any other TypeID sets
            // nothing.
            SAttacker sa1 = PlayerDataCtrl.Instance.GetTalentRate((int)petinfo.m_unStudySkill1, false);
            if (sa1.TypeID == 107)//QiShiXi
            {
                petinfo.talentQishiTalentRate = sa1.Par_1;
            }
            else if (sa1.TypeID == 108)//KuangZhan
            {
                petinfo.talentKuangZhanTalentRate = sa1.Par_1;
            }
            else if (sa1.TypeID == 109)//GongJian
            {
                petinfo.talentGongJianTalentRate = sa1.Par_1;
            }
            else if (sa1.TypeID == 110)//FaShi
            {
                petinfo.talentFaShiTalentRate = sa1.Par_1;
            }
            else if (sa1.TypeID == 111)//CiKeXi
            {
                petinfo.talentCikeTalentRate = sa1.Par_1;
            }
            else if (sa1.TypeID == 112)//SeckillPaai
            {
                petinfo.seckillRate = sa1.Par_1;
                petinfo.seckillNum = sa1.Par_2;
            }
            else if (sa1.TypeID == 113)//MianYiZhongDu
            {
                petinfo.sleep = sa1.Par_1;
            }
            else if (sa1.TypeID == 114)//FuHuo
            {
                petinfo.rebirthRate = sa1.Par_1;
                petinfo.rebirthNum = sa1.Par_2;
            }
            else if (sa1.TypeID == 115)//HunLuan
            {
                petinfo.chaos = sa1.Par_1;
            }
            // The second skill uses the same TypeID mapping and overwrites any field the first
            // skill set for the same type.
            SAttacker sa2 = PlayerDataCtrl.Instance.GetTalentRate((int)petinfo.m_unStudySkill2, false);
            if (sa2.TypeID == 107)//QiShiXi
            {
                petinfo.talentQishiTalentRate = sa2.Par_1;
            }
            else if (sa2.TypeID == 108)//KuangZhan
            {
                petinfo.talentKuangZhanTalentRate = sa2.Par_1;
            }
            else if (sa2.TypeID == 109)//GongJian
            {
                petinfo.talentGongJianTalentRate = sa2.Par_1;
            }
            else if (sa2.TypeID == 110)//FaShi
            {
                petinfo.talentFaShiTalentRate = sa2.Par_1;
            }
            else if (sa2.TypeID == 111)//CiKeXi
            {
                petinfo.talentCikeTalentRate = sa2.Par_1;
            }
            else if (sa2.TypeID == 112)//SeckillPaai
            {
                petinfo.seckillRate = sa2.Par_1;
                petinfo.seckillNum = sa2.Par_2;
            }
            else if (sa2.TypeID == 113)//MianYiZhongDu
            {
                petinfo.sleep = sa2.Par_1;
            }
            else if (sa2.TypeID == 114)//FuHuo
            {
                petinfo.rebirthRate = sa2.Par_1;
                petinfo.rebirthNum = sa2.Par_2;
            }
            else if (sa2.TypeID == 115)//HunLuan
            {
                petinfo.chaos = sa2.Par_1;
            }
            // The third skill is applied last, so it wins over the others for a shared TypeID. For
            // example, if skills 1 and 3 are both 112, skill 3's rate and count are kept.
            SAttacker sa3 = PlayerDataCtrl.Instance.GetTalentRate((int)petinfo.m_unStudySkill3, false);
            if (sa3.TypeID == 107)//QiShiXi
            {
                petinfo.talentQishiTalentRate = sa3.Par_1;
            }
            else if (sa3.TypeID == 108)//KuangZhan
            {
                petinfo.talentKuangZhanTalentRate = sa3.Par_1;
            }
            else if (sa3.TypeID == 109)//GongJian
            {
                petinfo.talentGongJianTalentRate = sa3.Par_1;
            }
            else if (sa3.TypeID == 110)//FaShi
            {
                petinfo.talentFaShiTalentRate = sa3.Par_1;
            }
            else if (sa3.TypeID == 111)//CiKeXi
            {
                petinfo.talentCikeTalentRate = sa3.Par_1;
            }
            else if (sa3.TypeID == 112)//SeckillPaai
            {
                petinfo.seckillRate = sa3.Par_1;
                petinfo.seckillNum = sa3.Par_2;
            }
            else if (sa3.TypeID == 113)//MianYiZhongDu
            {
                petinfo.sleep = sa3.Par_1;
            }
            else if (sa3.TypeID == 114)//FuHuo
            {
                petinfo.rebirthRate = sa3.Par_1;
                petinfo.rebirthNum = sa3.Par_2;
            }
            else if (sa3.TypeID == 115)//HunLuan
            {
                petinfo.chaos = sa3.Par_1;
            }
            // Assigned only after all three skills are applied, so the battle settings receive the
            // finished pet record.
            BoxingDataSeting.Instance.enemyPetMessages = petinfo;

            //战斗卡牌
            CopyServerTemplate copyServerTable = DataManager.GetCopyServer(9003);
            List<uint> buildCardSlotArray = BuildCardSlotArrange_Melreria.BuildCardSlotArrange(copyServerTable);
            for (int i = 0; i < buildCardSlotArray.Count; i++)
            {
                BoxingDataSeting.Instance.cardsType.Add((int)buildCardSlotArray[i]);
            }

            //求助好友信息
            if (BoxingDataSeting.Instance.friendMessage.m_unRoleID == 0 && PlayerDataCtrl.Instance.curPet.m_uID == 0)
                GameMaster.Instance.GetFSM().ChangeState(Game_FightState.Instance());
            else
            {
                // This branch runs when friendMessage has a nonzero role id or the current pet id
                // is nonzero. Instead of switching to the fight state here, it shows the role
                // position object with the player's position and locks the UI.
                NetworkShowCtrl.instance.rolePos.gameObject.SetActive(true);
                LockUICtrl.Instance.LockUI();
                NetworkShowCtrl.instance.rolePos.SetData(PlayerDataCtrl.Instance.pos);
            }

        }
    }
    /// <summary>
    /// 存储当前挑战对象数据结构
    /// </summary>
    private Dictionary<int, SColiseumPlayerInfo> m_dicChallenge = new Dictionary<int, SColiseumPlayerInfo>();

    /// <summary>
    /// Rebuilds the challenge tab from an opponent list: it switches the title, clears both scroll
    /// lists, finds the player's own rank, then creates one row per entry. An empty reply only
    /// shows text 510 and leaves m_dicChallenge and the rank label as the previous reply set them.
    /// </summary>
    private void CMsg_GTC_EnterColiseumReltCallBack(string peerId, CMsg_GTC_EnterColiseumRelt message)
    {
        SetWhichTab(true);
        m_challgeCount.text =PlayerDataCtrl.Instance.m_unChallengeNum .ToString();
        m_list.ClearList(true);
        m_listExchange.ClearList(true);
        if (message.m_ubCount > 0)
        {
            m_text.text = string.Empty;
            // myRank stays 0 when the player's role id is not in the list, and then no row is
            // marked as ahead, because no rank is below 0.
            int myRank = 0;
            int myID = PlayerDataCtrl.Instance.m_unRoleID;
            // A separate first pass is needed because bFront for every row compares against the
            // player's rank, which may appear later in the list.
            for(int i=0;i<message.m_ubCount;i++)
            {
                if (message.m_SColiseumPlayerInfos[i].m_unRoleID == myID)
                {
                    myRank = (int)message.m_SColiseumPlayerInfos[i].m_unRoleRankNum;
                    // This label shows the player's rank number.
                    m_currPaiMing.text = myRank.ToString();

                }
            }

            // Cleared before refilling, so a lookup by m_curChallengeID only finds opponents from
            // this reply. A role id that appears twice keeps its first entry.
            m_dicChallenge.Clear();
            for (int i = 0; i < message.m_ubCount;i++ )
            {
                bool bMe = false;
                bool bFront = false;
                int curTime = 0;
                if (message.m_SColiseumPlayerInfos[i].m_unRoleID == myID)
                {
                    bMe = true;
                    // Only the player's own row gets a countdown, computed as award time minus the
                    // cached server time. For example, an award time of 5000 with a server time of
                    // 4400 gives 600.
                    curTime = (int)message.m_SColiseumPlayerInfos[i].m_unAwardTime - m_curSerTime;
                }
                else
                {
                    bMe = false;
                }
                // bFront marks opponents with a numerically lower rank than the player. With
                // myRank 5, a row with rank 3 is true and a row with rank 7 is false; the player's
                // own row is false.
                if (message.m_SColiseumPlayerInfos[i].m_unRoleRankNum < myRank)
                {
                    bFront = true;
                }
                else
                {
                    bFront = false;
                }
                //存储挑战对象数据结构
                if (!m_dicChallenge.ContainsKey((int)message.m_SColiseumPlayerInfos[i].m_unRoleID))
                {
                    m_dicChallenge.Add((int)message.m_SColiseumPlayerInfos[i].m_unRoleID, message.m_SColiseumPlayerInfos[i]);
                }

                // The row array holds MAXITEMCOUNT entries, so m_ubCount must not exceed 10 or
                // this index throws IndexOutOfRangeException.
                m_listItemChallenge[i] = m_list.CreateItem(m_itemChallenge, i) as UIListItem;
                m_listItemChallenge[i].gameObject.GetComponent<listItem_Challenge>().SetData(message.m_SColiseumPlayerInfos[i],bMe,bFront,curTime);
                m_listItemChallenge[i].gameObject.GetComponent<listItem_Challenge>().m_challengePanel = this;
            }
        }
        else
        {
            m_text.text = TextManager.Instance.GetString(510);
        }
    }
    /// <summary>
    /// Formats a second count as HH:MM:SS within one day, because % 86400 drops whole days. For
    /// example, 3725 gives 01:02:05, and 90061 (one day plus 3661) gives 01:01:01. Zero returns
    /// 00:00:00 directly.
    /// </summary>
    private string SetTime(int time)
    {
        int hour = time % 86400 / 3600;
        int minute = time % 86400 % 3600 / 60;
        int second = time % 86400 % 3600 % 60;
        if (hour == 0 && minute == 0 && second == 0)
        {
            return "00:00:00";
        }
        return Convert.ToInt16(hour).ToString("D2") + ":" + Convert.ToInt16(minute).ToString("D2") + ":" + Convert.ToInt16(second).ToString("D2");
    }
    /// <summary>
    /// Rebuilds the exchange tab from an item list and arms the refresh countdown. An empty reply
    /// shows text 510 and leaves the countdown state as it was.
    /// </summary>
    private void CMsg_GTC_ConvertItemListReltCallBack(string peerId, CMsg_GTC_ConvertItemListRelt message)
    {
        SetWhichTab(false);
        m_list.ClearList(true);
        m_listExchange.ClearList(true);
        if (message.m_ubCount > 0)
        {
            //刷新时间设置
            m_refreshTime.text = SetTime((int)message.m_unRefreshTime - m_curSerTime);

            m_text.text = string.Empty;
            // Resets the countdown. m_timePlus counts elapsed seconds from 0, m_myTime holds the
            // last whole second drawn, and m_startTime is the time remaining when the reply
            // arrived. For example, a refresh time of 10000 with a server time of 9880 gives 120.
            m_myTime = 0;
            m_timePlus = m_myTime;
            m_bStartTime = true;
            m_startTime = (int)message.m_unRefreshTime - m_curSerTime;
            for (int i = 0; i < message.m_ubCount; i++)
            {
                bool b = false;
                // State 1 is passed to the row as true and every other state as false, together
                // with the item id.
                if (message.m_SColiseumItemInfos[i].m_unState == (uint)1)
                {
                    b = true;
                }
                else
                {
                    b = false;
                }
                // The MAXITEMCOUNT limit on m_ubCount applies here as it does for the challenge
                // rows.
                m_listItemExchange[i] = m_listExchange.CreateItem(m_itemExchange, i) as UIListItem;
                m_listItemExchange[i].gameObject.GetComponent<listItem_Exchange>().SetData((int)message.m_SColiseumItemInfos[i].m_unID, b);
                m_listItemExchange[i].gameObject.GetComponent<listItem_Exchange>().m_ChallengePanel = this;
            }
        }
        else
        {
            m_text.text = TextManager.Instance.GetString(510);
        }
    }

    /// <summary>
    /// Shows the points value from the reply; it is requested when the exchange tab is selected and
    /// when the refresh button is pressed.
    /// </summary>
    private void CMsg_GTC_RefreshIntegralReltCallBack(string peerId, CMsg_GTC_RefreshIntegralRelt message)
    {
        m_currJiFen.text = message.m_uIntegral.ToString();
    }
    /// <summary>
    /// 兑换成功提示
    /// </summary>
    public void SetExchangeSucessDes()
    {
        // These three methods are public so that another component holding this page can raise a
        // popup; 595, 596 and 599 are text ids passed to MelreriaTools.ShowPw.
        MelreriaTools.ShowPw(595);
    }
    /// <summary>
    /// 兑换失败提示
    /// </summary>
    public void SetExchangeFailedDes()
    {
        MelreriaTools.ShowPw(596);
    }
    /// <summary>
    /// 兑换积分不足提示
    /// </summary>
    public void SetExchangeIntergralDes()
    {
        MelreriaTools.ShowPw(599);
    }

    /// <summary>
    /// Removes exactly the five handlers that Awake registered, passing the same method references
    /// so that each registration is matched.
    /// </summary>
    private void Uninit()
    {
        // 取消注册网络消息
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EnterColiseumRelt>(this.CMsg_GTC_EnterColiseumReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ConvertItemListRelt>(this.CMsg_GTC_ConvertItemListReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_RefreshIntegralRelt>(this.CMsg_GTC_RefreshIntegralReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ChallegenRelt>(this.CMsg_GTC_ChallegenReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ServersTimeRelt>(this.CMsg_GTC_ServersTimeReltCallBack);
    }
    public UIButton btnRanking;
    public Transform rankingAnchor;
    /// <summary>
    /// Passes the ranking-plane path, the anchor's parent and position, and false to
    /// MelreriaTools.IR.
    /// </summary>
    void BtnRankingClick(IUIObject obj)
    {
        MelreriaTools.IR(MelreriaTools_PathMgr.RankingPlanePath, rankingAnchor.parent, rankingAnchor.position, false);
    }
    /// <summary>
    /// Start runs after Awake, so the reply handlers are already registered before any request sent
    /// below can be answered.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        m_desPos.SetActive(false);
        SetWhichTab(true);
        btnRanking.SetValueChangedDelegate(BtnRankingClick);
        // Requests are sent only while this tab's Value is true.
        m_tabChallenge.SetValueChangedDelegate((IUIObject io) =>
        {
            if (m_tabChallenge.Value == true)
            {
                // The server-time request goes first so that, if replies are handled in the order
                // sent, m_curSerTime is up to date when the list reply subtracts it.
                CMsg_CTG_ServersTimeReq req1 = new CMsg_CTG_ServersTimeReq();
                NetworkMaster.Instance.SendMsg(req1);
                CMsg_CTG_EnterColiseumReq req = new CMsg_CTG_EnterColiseumReq();
                NetworkMaster.Instance.SendMsg(req);
            }
        });
        
        m_tabExchange.SetValueChangedDelegate((IUIObject io) => 
        {
            if (m_tabExchange.Value == true)
            {
                CMsg_CTG_ServersTimeReq req1 = new CMsg_CTG_ServersTimeReq();
                NetworkMaster.Instance.SendMsg(req1);

                CMsg_CTG_ConvertItemListReq req = new CMsg_CTG_ConvertItemListReq();
                NetworkMaster.Instance.SendMsg(req);

                // The points request accompanies the item list so the exchange tab shows the
                // current points balance.
                CMsg_CTG_RefreshIntegralReq req2 = new CMsg_CTG_RefreshIntegralReq();
                NetworkMaster.Instance.SendMsg(req2);
            }
        });
        //自动刷新按钮
        m_btnRefresh.SetValueChangedDelegate((IUIObject io) =>
        {
            // The refresh button requests only the points value; it does not reload the item list
            // or reset the countdown.
            MusicCtrl1.Instance.PlayButtonSound();
            CMsg_CTG_RefreshIntegralReq req2 = new CMsg_CTG_RefreshIntegralReq();
            NetworkMaster.Instance.SendMsg(req2);
        });

        // Set last, after the delegates are attached, so that if the radio button reports this
        // change, the challenge-tab handler above sends the first requests.
        m_tabChallenge.Value = true;
    }
    /// <summary>
    /// Shows the challenge title when true and the exchange title when false, never both.
    /// </summary>
    void SetWhichTab(bool bChallenge)
    {
        if(bChallenge)
        {
            m_challengeTitle.SetActive(true);
            m_exchangeTitle.SetActive(false);
        }
        else
        {
            m_challengeTitle.SetActive(false);
            m_exchangeTitle.SetActive(true);
        }
    }
    protected override void Update()
    {
        base.Update();

        if(m_bStartTime)
        {
            // m_timePlus accumulates frame time, and the label is redrawn only once elapsed time
            // exceeds the last drawn whole second by more than 1.0. For example, with m_startTime
            // 120, at 1.02 s it shows (int)118.98 = 118 as 00:01:58, and m_myTime becomes 1.
            m_timePlus += Time.deltaTime;
            if (m_timePlus - m_myTime > 1.0f)
            {
                m_refreshTime.text = SetTime((int)(m_startTime - m_timePlus));
                m_myTime = (int)m_timePlus;
            }
        }
        // Checked every frame, even when not counting. The countdown stops once the remaining
        // time, truncated toward zero, reaches -1 or less. The label keeps the last value it was
        // given.
        if ((int)(m_startTime - m_timePlus) < 0)
        {
            m_bStartTime = false;
        }
        // The challenge count is re-read from PlayerDataCtrl every frame, so it follows changes
        // made elsewhere without waiting for a reply.
        m_challgeCount.text = PlayerDataCtrl.Instance.m_unChallengeNum.ToString();
    }

    protected override void OnDestroy()
    {
        // The reply handlers are unregistered here, so this page's methods are no longer
        // registered once it is destroyed.
        base.OnDestroy();

        // 取消注册网络消息
        Uninit();
    }
    #endregion
}
