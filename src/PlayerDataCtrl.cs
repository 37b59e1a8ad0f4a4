/*
 * Keeps the local player's data in one persistent Unity object: role stats, item counts,
 * equipment, pets, fashions, talent rates and chat records, all refreshed from server messages.
 * Start registers one callback per incoming message type. Each callback rewrites the matching
 * fields or lists, then either sets a public bool flag for UI code to poll or calls a public
 * delegate that UI code has assigned. Full-list messages (items, equipment bag, pets, fashions)
 * clear and rebuild their collections, while add, delete and change messages patch them in place,
 * so the patches assume the full list has already arrived. SetDatas loads the role brief info, and
 * the talent methods turn talent and passive-skill templates from DataManager into the integer
 * rate fields.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Debuger;
using UnityEngine;

#endregion

/// <summary>
/// Reached through the static Instance property, which creates the hosting GameObject on first use.
/// Most public fields are written by the network callbacks below and read directly by other code,
/// so the field names are the shared contract with the UI.
/// </summary>
public class PlayerDataCtrl : MonoBehaviour
{
    #region 字段

    /// <summary>
    /// Set in OnDestroy. Once true, Instance stops creating a replacement object, so callers during
    /// shutdown get the destroyed component, which Unity compares equal to null.
    /// </summary>
    public static bool isDestroy;

    /// <summary>
    /// Invoked by CMsg_GTC_EquipAddReltCallBack with the newly added bag equipment, after it is
    /// already in the typed list and allEquips.
    /// </summary>
    public delegate void AddEquipFun(SEquipItem equipData);

    /// <summary>
    /// Invoked once per removed entry by CMsg_GTC_EquipDelReltCallBack with 1, 2 or 3, naming the
    /// list (weapons, clothes, accessories) the entry left.
    /// </summary>
    public delegate void DelEquipFun(uint equipType);

    /// <summary>
    /// Receives the new m_unBlood value after a CHANGE_BLOOD role-data change has been stored.
    /// </summary>
    public delegate void ChangeHP(int num);

    /// <summary>
    /// Receives the new m_unAttack value after a CHANGE_ATTACK role-data change has been stored.
    /// </summary>
    public delegate void ChangDPS(int num);

    /// <summary>
    /// Called for each worn equipment entry of type 1, 2 or 3 in an equip-list message, after the
    /// matching cur field has been replaced.
    /// </summary>
    public delegate void ChangeCurEquip(SEquipItem equipData);

    /// <summary>
    /// Receives the whole add-item message after m_itemIDCount and petDebrisList have been updated
    /// from it.
    /// </summary>
    public delegate void AddItem(CMsg_GTC_RoleAddItemRelt item);

    public delegate void ShowSystemMsg(string msg , byte count);

    public ParameterTemplate parameterTemplate;
    /// <summary>
    /// Starts at 20 in Start, is replaced by m_uGirlNum when the pet list arrives, and grows by one
    /// for each successful grid purchase.
    /// </summary>
    public int petGridLength;
    /// <summary>
    /// Index into pets of the pet whose state is 1. It is set by the pet-list and pet-equip
    /// handlers and not adjusted when pets are removed.
    /// </summary>
    public int curPetIndex;

    /// <summary>
    /// Aptitude gains from the last training result, new minus old. For example, an attack aptitude
    /// going from 12.5 to 13.0 stores 0.5.
    /// </summary>
    public float addAttack;
    public float addHP;
    /// <summary>
    /// Fashion ID of the entry with state 1 in the last fashion list. Reset to 0 when that fashion
    /// expires.
    /// </summary>
    public int curFashion = 0;
    public bool levelHeadMove;
    /// <summary>
    /// Set true once the fashion list has been processed. Nothing in this class resets it.
    /// </summary>
    public bool isGetInitData;
    /// <summary>
    /// While true, each added pet is also collected into tenExtractResults. It is cleared only
    /// after the tenth pet has been delivered through DelTenExtractPetResult.
    /// </summary>
    public bool isPetTenExtractWaitResult;

    public bool isEnterNextCopy;
    public uint nextCopyID;

    //副本头像显示到哪个组，和播放王冠动画的组
    public int OpenCopyGroup;
    public int OpenCopyNum;

    //战役战斗结束刷新关卡
    public bool isAfterWarRefeshLevels;

    //升级的时候刷新关卡
    public bool isUpLevelRefeshLevels;

    //登录第三方平台，做登录处理
    public bool isLoginThirdPartyPlatform;

    public bool isNeedReflushRightInfo; //刷新右侧信息

    public bool isNeedCancelXunBaoMask; //寻宝界面的取消自动寻宝遮罩

    public bool isGetPayResult; //是否充值成功
    /// <summary>
    /// Set true by the pet add, delete, training and advance handlers. The handlers here only set
    /// it, so the reader is expected to reset it.
    /// </summary>
    public bool isReflushPetPackage; //充值后刷新宠物背包
    /// <summary>
    /// Set true by the pet-equip handler when the selected pet's state changes.
    /// </summary>
    public bool isReflushPetState; //刷新宠物头上状态

    /// <summary>
    /// Set true together with the petGridLength increment on a successful grid purchase.
    /// </summary>
    public bool isAddGridLength; //是否增加了格子

    /// <summary>
    /// Set true after a successful skill-forget result has been written back into pets.
    /// </summary>
    public bool isReflushPetSkill;

    //当宠物进阶成功界面时刷新进阶面板
    public bool isClearAdvance;

    //增加宠物属性成功
    public bool isShowPetAddNum;

    public bool isOwnYueka;

    public bool isAddFightSpeed;

    /// <summary>
    /// Chat restriction time taken from role info and updated by CHANGE_TALK_COUNT. When it drops
    /// to 0, DelDestroyLimitChatWin is invoked once.
    /// </summary>
    public uint limitChatTime;

    #endregion

    #region 最新委托

    public delegate void UpdateNoticeContent();

    public UpdateNoticeContent DelUpdateNoticeContent;

    /// <summary>
    /// 批量删除装备需要调用，equipType 1武器 2衣服 3饰品 ,deleteCount 删除个数
    /// </summary>
    public delegate void BatchDeleteEquipDelegate(uint equipType , uint deleteCount);

    /// <summary>
    /// Must be assigned before BatchDeleteEquip runs, because ExcuteBatchDeleteEquipBy invokes it
    /// without a null check.
    /// </summary>
    public BatchDeleteEquipDelegate BatchDeleteEquipFun;

    public delegate void ActivityDisplayGetedPet(SPetInfo pet);

    /// <summary>
    /// One-shot listener: the pet-add handler calls it with the next added pet and then sets it
    /// back to null.
    /// </summary>
    public ActivityDisplayGetedPet ActivityDisplayGetedPetInfo;

    /// <summary>
    /// 私聊发送消息+回复消息Handle
    /// </summary>
    public delegate void SendPrivateMsgHandle(int handleCode);

    public SendPrivateMsgHandle DelSendPrivateMsgHandle;

    /// <summary>
    /// 主界面聊天Icon冒泡
    /// </summary>
    public delegate void MainMenuChatIconTwinkle();

    /// <summary>
    /// Called for incoming private chat only while GameMaster's current state is MainMenu.
    /// isRecNewChatData is set regardless.
    /// </summary>
    public MainMenuChatIconTwinkle DelChatIconTwinkle;

    /// <summary>
    /// 添加聊天记录委托
    /// </summary>
    public delegate void AddChatRecord(string msg);

    /// <summary>
    /// When assigned, incoming private messages go to it. When null, they are written through
    /// Chat_PrivateChatRecord instead.
    /// </summary>
    public AddChatRecord DelAddChatRecord;

    /// <summary>
    /// 十次召唤得到结果回调
    /// </summary>
    public delegate void TenExtractPetResult(List<SPetInfo> results);

    /// <summary>
    /// Called with tenExtractResults once that list holds exactly ten pets during a ten-pet
    /// extraction.
    /// </summary>
    public TenExtractPetResult DelTenExtractPetResult;

    /// <summary>
    /// 销毁限制聊天窗体
    /// </summary>
    public delegate void DestroyLimitChatWin();

    /// <summary>
    /// One-shot listener: invoked and set to null when the chat restriction time reaches 0.
    /// </summary>
    public DestroyLimitChatWin DelDestroyLimitChatWin;
    #endregion

    /// <summary>
    /// Members after MainMenu take consecutive values from 2, so WorldBoss is 10.
    /// </summary>
    public enum GuiderState { MainMenu = 1, Pet, Plunder, Advance, LevelSir, Vip, Challenge, Trial, Skill, WorldBoss }
    public enum StoreState
    {
        /// <summary>
        /// 道具
        /// </summary>
        Goods,

        /// <summary>
        /// 金币
        /// </summary>
        Coins,

        /// <summary>
        /// 装备
        /// </summary>
        Equips
    }

    public StoreState storeState;

    public AddEquipFun addEquipFun;
    public DelEquipFun delEquipFun;
    public ChangeHP changeHP;
    /// <summary>
    /// m_bUseItem and m_iUseItemType are set by the equip-add handler to mark that new equipment
    /// arrived and its ItemType.
    /// </summary>
    public bool m_bUseItem;
    public int m_iUseItemType;

    /// <summary>
    /// m_bReloveItem and m_iReloveItem are set only when item ID 10001 is added, with the added
    /// count.
    /// </summary>
    public bool m_bReloveItem;

    public int m_iReloveItem;

    /// <summary>
    /// Set true whenever a private chat message arrives.
    /// </summary>
    public bool isRecNewChatData;

    public ChangDPS changeDPS;

    public ChangeCurEquip changeCurEquip;

    public AddItem addItem;
    public ShowSystemMsg showSystemMsg;

    #region 天赋信息

    /// <summary>
    /// Each _2 field holds ParameterN of the talent in its list slot. Each _5 field is filled only
    /// when that talent's level exceeds 10, from the template whose real ID is typeID * 100 + 10.
    /// The _5 values are not reset when a later list no longer meets that condition.
    /// </summary>
    public int talentFightingRate_2;
    public int talentFightingRate_5;
    public int talentTreatRate_2;
    public int talentTreatRate_5;
    public int talentGoldRate_2;
    public int talentGoldRate_5;
    public int talentFenNuRate_2;
    public int talentFenNuRate_5;
    public int talentTreatBlessRate_2;
    public int talentAttackRate_2;
    public int talentGoldBlessRate_2;
    /// <summary>
    /// Job talent rates. ExtractTalentRate and SetJobTalent fill only the rate matching the current
    /// job. ClearJobTalent zeroes all five before each talent-list extraction.
    /// </summary>
    public int talentQishiTalentRate;
    public int talentKuangZhanTalentRate;
    public int talentGongJianTalentRate;
    public int talentFaShiTalentRate;
    public int talentCikeTalentRate;

    #endregion

    /// <summary>
    /// Set true by SetDatas and by each experience change. It is not cleared here.
    /// </summary>
    public bool changeExp;

    #region public：其它玩家的相关信息

    /// <summary>
    /// These fields are filled by SetDatas and CMsg_GTC_ChangeRoleDataCallBack from the role info
    /// received by this client.
    /// </summary>
    public int m_unSkillOneLevel;

    public int m_unSkillTwoLevel;

    public int m_unSkillThreeLevel;

    public int m_unBlood;

    public int m_unAttack;

    public int m_unFreePlunderCount;

    public int m_unWarTokenCount;

    public int m_unChallengeNum;

    public int m_unChallengeTokenCount;

    public int m_unRunkNum;

    public int skill1Anger;

    public int skill2Anger;

    public int skill3Anger;

    /// <summary>
    /// Holds the role info's leader state, replaced later by each CMsg_GTC_NoticeLeaderRelt state.
    /// </summary>
    public int m_curGuiderState;

    #endregion

    #region 静态成员与方法

    private static PlayerDataCtrl instance = null;

    /// <summary>
    /// Lazily creates a GameObject named PlayerDataCtrl with this component. DontDestroyOnLoad
    /// keeps it across scene loads. The network callbacks are registered in Start, which Unity runs
    /// before the object's first Update, not at creation.
    /// </summary>
    public static PlayerDataCtrl Instance
    {
        get
        {
            if (instance == null && !isDestroy)
            {
                GameObject obj = new GameObject("PlayerDataCtrl");
                instance = (PlayerDataCtrl) obj.AddComponent(typeof (PlayerDataCtrl));
                DontDestroyOnLoad(instance);
            }
            return instance;
        }
    }

    #endregion

    #region 公共成员

    public string gameNotice = string.Empty;

    public ServerInfo chooseServer = new ServerInfo();
    public string account = string.Empty;
    public string password = string.Empty;

    public int maxLevel = 60;
    public float floatData = 0.5f;
    public int mapID = 677;

    /// <summary>
    /// Replaced by the role info's m_uCopyState in SetDatas.
    /// </summary>
    public int copyDiffStateID = 1;
    public CopyDifficulty copyDiffState = CopyDifficulty.Normal;
    public int dragonSoulCount = -1;

    /// <summary>
    /// The three typed lists hold bag equipment with ItemType 1, 2 and 3. allEquips holds every bag
    /// entry, including any other type, so an entry can sit in allEquips and one typed list at
    /// once.
    /// </summary>
    public List<SEquipItem> weapons = new List<SEquipItem>();
    public List<SEquipItem> clothes = new List<SEquipItem>();
    public List<SEquipItem> accessories = new List<SEquipItem>();
    public List<SEquipItem> allEquips = new List<SEquipItem>();

    public bool m_bIsSelectGuadao;
    /// <summary>
    /// Maps item ID to count for items whose template ItemType is 18. It is filled by the item-list
    /// and add-item handlers, and the delete handler does not change it.
    /// </summary>
    public Dictionary<int, int> petDebrisList = new Dictionary<int, int>();

    /// <summary>
    /// Worn equipment per slot from the equip-list message, kept apart from the bag lists.
    /// </summary>
    public SEquipItem curWeapon;
    public SEquipItem curClothes;
    public SEquipItem curAccessories;

    /// <summary>
    /// The pet with state 1. The pet-equip handler replaces it with a new SPetInfo when the
    /// selected pet's state becomes 2.
    /// </summary>
    public SPetInfo curPet = new SPetInfo();
    public SPetInfo advanceSuccessPet = new SPetInfo();
    public List<SPetInfo> pets = new List<SPetInfo>();
    public List<uint> developUids = new List<uint>(); //研究所三个栏位置宠物的uid,0为没有

    public bool isShowFightDialog = true;
    /// <summary>
    /// Replaced by the role info's m_uPos in SetDatas.
    /// </summary>
    public int pos = 1;

    public List<SFashionInfo> fashions = new List<SFashionInfo>();


    /// <summary>
    /// Collects pets added while isPetTenExtractWaitResult is true. The delegate fires only when
    /// Count equals exactly 10, and nothing here clears the list.
    /// </summary>
    public List<SPetInfo> tenExtractResults = new List<SPetInfo>();

    #endregion

    #region 私有成员

    public int typeId = -1;

    /// <summary>
    /// These role fields start at -1 and get their values from SetDatas.
    /// </summary>
    public int m_unRoleID = -1;

    public int m_byJob = -1;

    //服务器决定的境界
    public int m_byStage = -1;

    public string m_strName = string.Empty;

    public int m_unLevel = -1;

    public int m_unExp = -1;

    public int m_unGold = -1;

    /// <summary>
    /// Loaded from the role info's m_unCrystal and changed by CHANGE_HEMOGLOBIN messages.
    /// </summary>
    public int m_unStone = -1;

    /// <summary>
    /// Loaded from the role info's m_unPlunderCD and changed by CHANGE_UNPLUNDERCD.
    /// </summary>
    public int m_unNotBattleTime = -1;

    public int m_unGoldTime = -1;

    public int m_unNewMailCount = -1;

    public int m_unNewStageCount = -1;

    public int m_unNewSkillCount = -1;

    public int m_unNewSocialCount = -1;

    public int m_unNewActivityCount = -1;

    public int map1HeadPos = -1;

    public int map2HeadPos = -1;

    public int map3HeadPos = -1;

    public int map4HeadPos = -1;

    public int map5HeadPos = -1;

    /// <summary>
    /// Item ID to count. The item list rebuilds it and the add-item handler creates missing
    /// entries. AddItemCountByID and RemoveItemCountByID only adjust entries that already exist.
    /// </summary>
    private Dictionary<int, int> m_itemIDCount = new Dictionary<int, int>();

    /// <summary>
    /// The most recently added bag equipment, stored alongside m_bUseItem.
    /// </summary>
    public SEquipItem m_equipUseItem = new SEquipItem();

    #endregion

    private void Start()
    {
        // Default grid count used until the first pet list replaces it.
        petGridLength = 20;
        // Each registration binds one server message type to its callback below. Messages of these
        // types reach this object only after Start has run.
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ChangeRoleData>(CMsg_GTC_ChangeRoleDataCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_RoleItemListRelt>(CMsg_GTC_RoleItemListReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_RoleAddItemRelt>(CMsg_GTC_RoleAddItemReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_RoleDelItemRelt>(CMsg_GTC_RoleDelItemReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_NoticeLeaderRelt>(CMsg_GTC_NoticeLeaderReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquiplistRelt>(CMsg_GTC_EquiplistReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipBagListRelt>(CMsg_GTC_EquipBagListReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipAddRelt>(CMsg_GTC_EquipAddReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipDelRelt>(CMsg_GTC_EquipDelReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_SystemMsg>(CMsg_GTC_SystemMsgCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_TalentListRelt>(CMsg_GTC_TalentListReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_FashionListRelt>(CMsg_GTC_FashionListReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PetFindItemRelt>(CMsg_GTC_PetFindItemReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PetListRelt>(CMsg_GTC_PetListReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PetAddRelt>(CMsg_GTC_PetAddReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PetDelRelt>(CMsg_GTC_PetDelReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PetOpenGrilRelt>(CMsg_GTC_PetOpenGrilReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PetTrainningRelt>(CMsg_GTC_PetTrainningReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PetAdvanceRelt>(CMsg_GTC_PetAdvanceReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PetEquipRelt>(CMsg_GTC_PetEquipReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PetForgotSkillRelt>(CMsg_GTC_PetForgotSkillReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_FashionFailureRelt>(CMsg_GTC_FashionFailureReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ChatServerAddressRelt>(CMsg_GTC_ChatServerAddressReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_CHTC_EnterChatSvrRelt>(CMsg_CHTC_EnterChatSvrReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_CHTC_PrivateChat>(CMsg_CHTC_PrivateChatCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PingZanAwardRelt>(CMsg_GTC_PingZanAwardReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PingZanRelt>(CMsg_GTC_PingZanReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_NoticePingZanAwardRelt>(CMsg_GTC_NoticePingZanAwardReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_NoticePingZanRelt>(CMsg_GTC_NoticePingZanReltCallBack));
    }

    private void Update()
    {
        // Pressing V releases unused assets. This is checked every frame.
        if (Input.GetKeyUp(KeyCode.V))
        {
            Resources.UnloadUnusedAssets();
        }
    }

    private void OnDestroy()
    {
        // Lets Instance tell a destroyed singleton apart from one that was never created.
        isDestroy = true;
    }

    /// <summary>
    /// IDs not yet in m_itemIDCount are ignored rather than added, and there is no clamp: a
    /// negative addCount can push a count below zero.
    /// </summary>
    public void AddItemCountByID(int itemID, int addCount)
    {
        if (m_itemIDCount.ContainsKey(itemID))
        {
            m_itemIDCount[itemID] += addCount;
        }
    }

    #region 私聊记录缓存

    /// <summary>
    /// 记录所有玩家的聊天内容
    /// </summary>
    public Dictionary<uint , string> dicPriChatPlayerIDs = new Dictionary<uint, string>();

    /// <summary>
    /// 记录发言记录
    /// </summary>
    public List<KeyValuePair<uint , string>> listCacheWorldContent = new List<KeyValuePair<uint, string>>(); 
    /// <summary>
    /// Keeps at most 50 world chat records, oldest first. With 50 entries present, index 0 is
    /// removed before the new pair is appended, so Count stays at 50.
    /// </summary>
    public void CacheWorldChatContent(uint id, string newRecord)
    {
        string[] strs = newRecord.Split(':');
        if (strs.Length < 1)
        {
            Debuger.Deb.Log("内容非法");
            return;
        }
        if (listCacheWorldContent.Count >= 50)
        {
            listCacheWorldContent.RemoveAt(0);
        }
        listCacheWorldContent.Add(new KeyValuePair<uint, string>(id , newRecord));
    }
    #endregion
    /// <summary>
    /// Unlike the delete-item message handler, this does not clamp at zero: a count of 2 minus 5
    /// becomes -3. Unknown IDs are ignored.
    /// </summary>
    public void RemoveItemCountByID(int itemID, int removeCount)
    {
        if (m_itemIDCount.ContainsKey(itemID))
        {
            m_itemIDCount[itemID] -= removeCount;
        }
    }

    /// <summary>
    /// Returns 0 for IDs with no entry.
    /// </summary>
    public int GetItemCountByID(int itemID)
    {
        int count = 0;
        if (m_itemIDCount.ContainsKey(itemID))
        {
            count = m_itemIDCount[itemID];
        }

        return count;
    }

    public int GetBagSpaceCount()
    {
        // Bag capacity of 200 minus the three typed lists only. For example, 50 weapons, 30
        // clothes and 20 accessories leave 100. allEquips entries of other types are not counted,
        // and the result goes negative if the typed lists exceed 200.
        return 200 - (weapons.Count + clothes.Count + accessories.Count);
    }

    //得到职业天赋
    public void SetJobTalent(ref int qishi ,ref int kuangZhan ,ref int gongJian ,ref int faShi ,ref int ciKe ,int jobID , int jobTalentID)
    {
        // Looks up the job talent template and writes its ParameterN into only the ref argument
        // matching jobID. The other refs keep whatever the caller passed in, and a jobID outside
        // the five cases changes nothing.
        TalentTemplate tT = DataManager.GetTalent((uint) jobTalentID);
        Debuger.Deb.Log(jobTalentID);
        Debuger.Deb.Log(jobID);
        switch (jobID)
        {
            case (int) PlayerJob.Qishi:
                {
                    qishi = (int) tT.ParameterN;
                    break;
                }
            case (int) PlayerJob.Kuangzhan:
                {
                    kuangZhan = (int) tT.ParameterN;
                    break;
                }
            case (int) PlayerJob.Gongjian:
                {
                    gongJian = (int) tT.ParameterN;
                    break;
                }
            case (int) PlayerJob.Fashi:
                {
                    faShi = (int) tT.ParameterN;
                    break;
                }
            case (int) PlayerJob.Cike:
                {
                    ciKe = (int) tT.ParameterN;
                    break;
                }
        }
    }

    public void SetDatas(CMsg_GTC_RoleBriefInfoRelt message)
    {
        Debuger.Deb.Log("====>> Account:" + message.m_RoleInfo.m_unAccID);
        // The account string is derived from the numeric account ID here. The chat-server login
        // later sends this value.
        account = message.m_RoleInfo.m_unAccID.ToString();

        // Each unsigned field from the role info is cast to int, so the -1 defaults are
        // overwritten.
        m_unRoleID = (int) message.m_RoleInfo.m_unRoleID;
        m_byJob = (int) message.m_RoleInfo.m_unTpltID;
        m_byStage = message.m_RoleInfo.m_ubStage;
        m_strName = message.m_RoleInfo.m_szRoleName;
        m_unLevel = message.m_RoleInfo.m_ubRoleLevel;
        m_unExp = (int) message.m_RoleInfo.m_unRoleExp;
        m_unGold = (int)message.m_RoleInfo.m_unGold;
        m_unStone = (int) message.m_RoleInfo.m_unCrystal;
        m_unNotBattleTime = (int) message.m_RoleInfo.m_unPlunderCD;
        m_unGoldTime = (int) message.m_RoleInfo.m_unGoldTime;
        m_unNewMailCount = (int) message.m_RoleInfo.m_unNewMailCount;
        m_unNewStageCount = (int) message.m_RoleInfo.m_unNewStageCount;
        m_unNewSkillCount = (int) message.m_RoleInfo.m_unNewSkillCount;
        m_unNewSocialCount = (int) message.m_RoleInfo.m_unNewSocialCount;
        m_unNewActivityCount = (int) message.m_RoleInfo.m_unNewActivityCount;
        m_unSkillOneLevel = message.m_RoleInfo.m_ubSkillOneLevel;
        m_unSkillTwoLevel = message.m_RoleInfo.m_ubSkillTwoLevel;
        m_unSkillThreeLevel = message.m_RoleInfo.m_ubSkillThreeLevel;
        m_unBlood = (int) message.m_RoleInfo.m_unRoleBlood;
        m_unAttack = (int) message.m_RoleInfo.m_unAttack;
        m_unFreePlunderCount = (int) message.m_RoleInfo.m_unFreePlunderCount;
        m_unWarTokenCount = (int) message.m_RoleInfo.m_unWarTokenCount;
        m_unChallengeNum = (int) message.m_RoleInfo.m_unChallengeNum;
        m_unChallengeTokenCount = (int) message.m_RoleInfo.m_unChallengeTokenCount;
        m_curGuiderState = (int) message.m_RoleInfo.m_unLeaderState;
        m_unRunkNum = (int) message.m_RoleInfo.m_unRankNum;
        // Marks experience as changed so readers of changeExp pick up the new m_unExp.
        changeExp = true;
        OpenCopyGroup = message.m_RoleInfo.m_ubOpenCopyGroup;
        OpenCopyNum = message.m_RoleInfo.m_ubOpenCopyNum;
        copyDiffStateID = message.m_RoleInfo.m_uCopyState;
        pos = (int) message.m_RoleInfo.m_uPos;
        // Parameter template 1 is required. When it is missing, an error is logged but loading
        // continues with a null parameterTemplate.
        parameterTemplate = DataManager.GetParameter(1);
        // m_byJob must already be set above, because the SetJobTalent call below uses it to choose
        // which job rate receives the race-skill talent value.
        Debuger.Deb.Log("m_unRoleID;" + m_unRoleID);
        //得到职业天赋
        SetJobTalent(ref talentQishiTalentRate,ref talentKuangZhanTalentRate,ref talentGongJianTalentRate,ref talentFaShiTalentRate,ref talentCikeTalentRate, m_byJob ,(int)message.m_RoleInfo.m_uRaceSkill);
        limitChatTime = message.m_RoleInfo.m_unChatTime;
        Debuger.Deb.Log("禁言时间：" + message.m_RoleInfo.m_unChatTime);
        if (parameterTemplate == null)
        {
            Deb.LogError("缺少数据");
        }

        //上传角色角色等级数据
        if (SdkExternalFacade.IR.IsEnableSDK)
        {
            SdkExternalFacade.IR.CurSdk.SdkSubmitDataToTp();
        }
    }

    //提取玩家的关键天赋
    public void ExtractTalentRate(CMsg_GTC_TalentListRelt msg)
    {
        // Slots 1 to 4 follow one pattern: the slot's template ParameterN goes into the _2 field.
        // If that template's level is above 10, the _5 field is read from the template with real
        // ID typeID * 100 + 10. An ID of 0 or a missing template leaves both fields as they were.
        TalentTemplate tT = null;   
        if (msg.m_sTalentList[1].m_unTalentID > 0)
        {
            tT = DataManager.GetTalent(msg.m_sTalentList[1].m_unTalentID);
            if (tT != null)
            {
                talentFightingRate_2 = (int) tT.ParameterN;
                if (tT.level > 10)
                {
                    // CalcTalentRealID(100, 10) gives 10010. Slots 2, 3 and 4 use types 101, 102
                    // and 103, giving 10110, 10210 and 10310.
                    talentFightingRate_5 = GetParameter((uint) CalcTalentRealID(100, 10));
                }
            }
        }
        if (msg.m_sTalentList[2].m_unTalentID > 0)
        {
            tT = DataManager.GetTalent(msg.m_sTalentList[2].m_unTalentID);
            if (tT != null)
            {
                talentTreatRate_2 = (int) tT.ParameterN;
                if (tT.level > 10)
                {
                    talentTreatRate_5 = GetParameter((uint) CalcTalentRealID(101, 10));
                }
            }
        }
        if (msg.m_sTalentList[3].m_unTalentID > 0)
        {
            tT = DataManager.GetTalent(msg.m_sTalentList[3].m_unTalentID);
            if (tT != null)
            {
                talentGoldRate_2 = (int) tT.ParameterN;
                if (tT.level > 10)
                {
                    talentGoldRate_5 = GetParameter((uint) CalcTalentRealID(102, 10));
                }
            }
        }
        if (msg.m_sTalentList[4].m_unTalentID > 0)
        {
            tT = DataManager.GetTalent(msg.m_sTalentList[4].m_unTalentID);
            if (tT != null)
            {
                talentFenNuRate_2 = (int) tT.ParameterN;
                if (tT.level > 10)
                {
                    talentFenNuRate_5 = GetParameter((uint) CalcTalentRealID(103, 10));
                }
            }
        }
        // Slots 5 to 7 take ParameterN straight from the slot's own talent ID, with 0 when
        // DataManager has no template for it.
        if (msg.m_sTalentList[5].m_unTalentID > 0)
        {
            talentTreatBlessRate_2 = GetParameter(msg.m_sTalentList[5].m_unTalentID);
        }

        if (msg.m_sTalentList[6].m_unTalentID > 0)
        {
            talentAttackRate_2 = GetParameter(msg.m_sTalentList[6].m_unTalentID);
        }

        if (msg.m_sTalentList[7].m_unTalentID > 0)
        {
            talentGoldBlessRate_2 = GetParameter(msg.m_sTalentList[7].m_unTalentID);
        }

        // Slot 0 is looked up without the greater-than-zero check. GetParameter yields 0 when no
        // template exists for the ID.
        int talentValue = GetParameter(msg.m_sTalentList[0].m_unTalentID);
        // Only the rate for the current job is written. The caller's earlier ClearJobTalent leaves
        // the other four at 0.
        switch (m_byJob)
        {                    
            case (int) PlayerJob.Qishi:
                {
                    talentQishiTalentRate = talentValue;
                    break;
                }
            case (int) PlayerJob.Kuangzhan:
                {
                    talentKuangZhanTalentRate = talentValue;
                    break;
                }
            case (int) PlayerJob.Gongjian:
                {
                    talentGongJianTalentRate = talentValue ;
                    break;
                }
            case (int) PlayerJob.Fashi:
                {
                    talentFaShiTalentRate = talentValue;
                    break;
                }
            case (int) PlayerJob.Cike:
                {
                    talentCikeTalentRate = talentValue;
                    break;
                }
        }
        
    }

    //提取其他玩家的关键天赋
    public void ExtractTalentRate(STalentInfo[] othersTalentList, ref int fightingRate_2, ref int fightingRate_5,ref int attackRate)
    {
        // Variant for another player's talent array. It reads only slots 1 and 6 and writes into
        // the caller's refs, leaving a ref unchanged when its slot is empty or its template is
        // missing.
        TalentTemplate tT = null;
        if (othersTalentList[1].m_unTalentID > 0)
        {
            tT = DataManager.GetTalent(othersTalentList[1].m_unTalentID);
            if (tT != null)
            {
                fightingRate_2 = (int) tT.ParameterN;
                if (tT.level > 10)
                {
                    fightingRate_5 = GetParameter((uint) CalcTalentRealID(100, 10));
                }
            }
        }
        if (othersTalentList[6].m_unTalentID > 0)
        {
            attackRate = GetParameter(othersTalentList[6].m_unTalentID);           
        }
    }

    /// <summary>
    /// 得到参数
    /// </summary>
    /// <returns></returns>
    public int GetParameter(uint realID)
    {
        // Returns the talent template's ParameterN cast to int, or 0 when DataManager has no
        // template for realID.
        TalentTemplate tT = DataManager.GetTalent(realID);
        if (tT != null)
        {
            return (int) tT.ParameterN;
        }
        return 0;
    }

    /// <summary>
    /// 得到天赋加成
    /// </summary>
    /// <param name="realID"></param>
    /// <returns></returns>
    public SAttacker GetTalentRate(int realID,bool isPerson)
    {
        // For a player, only Par_1 is filled from the talent table. Otherwise TypeID, Par_1 and
        // Par_2 come from the passive skill template. A missing template returns a default
        // SAttacker.
        var saTalent = new SAttacker();
        //如果是玩家自身的天赋直接取，如果是神兽被动技能则需要
        if (isPerson)
        {
            saTalent.Par_1 = GetParameter((uint)realID);
            return saTalent;
        }

        PassiveSkillTemplate pST = DataManager.GetPassiveSkill((uint) realID);
        if (pST != null)
        {
            saTalent.TypeID = (int) pST.PassiveSkillType;
            saTalent.Par_1 = (int) pST.ParameterN;
            saTalent.Par_2 = (int) pST.ParameterM;
        }
        return saTalent;
    }

    /// <summary>
    /// 计算天赋等级 天@大@人 * 100 + level
    /// </summary>
    /// <param name="typeID"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public int CalcTalentRealID(int typeID , int level)
    {
        // Real ID is typeID * 100 + level. For example, (101, 10) gives 10110.
        return (typeID * 100) + level;
    }

    /// <summary>
    /// 批量删除装备
    /// </summary>
    /// <param name="equipsId">装备的Id</param>
    /// <param name="equipType">装备类型， 装备1，衣服2，饰品3</param>
    public void BatchDeleteEquip(uint[] equipsId,byte equipType)
    {
        // Any equipType other than 1 or 2, for example 0 or 4, is handled as accessories with type
        // 3.
        if (equipType == 1)
        {
            ExcuteBatchDeleteEquipBy(equipsId,weapons,1);
        }
        else if(equipType == 2)
        {
            ExcuteBatchDeleteEquipBy(equipsId, clothes, 2);
        }
        else
        {
            ExcuteBatchDeleteEquipBy(equipsId, accessories, 3);
        }
    }

    /// <summary>
    /// 根据类型执行删除装备
    /// </summary>
    /// <param name="equipsId"></param>
    /// <param name="list"></param>
    /// <param name="equipType">装备类型给界面用的，用与刷新界面当前装备个数</param>
    private void ExcuteBatchDeleteEquipBy(uint[] equipsId,List<SEquipItem> list,uint equipType)
    {
        // For each requested ID, matches are removed from the typed list and every copy is removed
        // from allEquips. The listener then gets the type and the number of IDs requested, not the
        // number actually found.
        for (int i = 0; i < equipsId.Length; i++)
        {
            for (int j = 0; j < list.Count; j++)
            {
                if (list[j].m_uID == equipsId[i])
                {
                    Debuger.Deb.Log("删除的装备："+list[j].m_uID);
                    list.RemoveAt(j);
                }
            }
            allEquips.RemoveAll(e => e.m_uID == equipsId[i]);
        }

        BatchDeleteEquipFun(equipType,(uint)equipsId.Length);
    }    

    /// <summary>
    /// 清除所有job天赋
    /// </summary>
    private void ClearJobTalent()
    {
        // Called before each talent-list extraction so that only the current job's rate is nonzero
        // afterwards.
        talentQishiTalentRate = 0;
        talentKuangZhanTalentRate = 0;
        talentGongJianTalentRate = 0;
        talentFaShiTalentRate = 0;
        talentCikeTalentRate = 0;
    }

    /// <summary>
    /// 收到的一条来自网络的私聊消息
    /// </summary>
    /// <param name="peerID"></param>
    /// <param name="msg"></param>
    private void CMsg_CHTC_PrivateChatCallBack(string peerID,CMsg_CHTC_PrivateChat msg)
    {
        // Message content is expected as name:text. Everything before the first colon is stored
        // against the sender GUID, and only the first time that GUID is seen.
        Debuger.Deb.Log("得到了别人发来的私聊消息！！");
        //持有本地玩家ID
        if (!dicPriChatPlayerIDs.ContainsKey(msg.m_dwRoleGUID))
        {
            dicPriChatPlayerIDs.Add(msg.m_dwRoleGUID,msg.m_szContent.Split(':')[0]);
        }

        //刷新主界面 Icon状态
        isRecNewChatData = true;
        if (DelChatIconTwinkle != null)
        {
            // The icon callback runs only on the main menu, but isRecNewChatData is set first so
            // other screens can still notice the message.
            if (GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
            {
                DelChatIconTwinkle();
            }
        }

        //重写保存数据
        if (DelAddChatRecord != null)
        {
            DelAddChatRecord(msg.m_szContent);
            Debuger.Deb.Log("执行了 弹窗即时添加记录");
        }
        else  //如果弹窗记录是空的，只能用静态方法保存了
        {
            // Without a popup listener, the record is filed under the part before the first colon.
            // Both that lookup and the next one index into the split result.
            var strs = msg.m_szContent.Split(':');
            var peerIDStr = strs[0];
            var content = strs[1];
            Chat_PrivateChatRecord.Instance.WriteInChatRecordByPlayerName(peerIDStr, msg.m_szContent);
            Debuger.Deb.Log("执行了 后台添加记录");
        }
    }

    /// <summary>
    /// On a successful connection to the chat address, the enter request is sent with the role ID,
    /// the role name in m_szUserName, the account string in m_szRoleName and the server-provided
    /// check string. If Connect returns false, nothing is sent.
    /// </summary>
    private void CMsg_GTC_ChatServerAddressReltCallBack(string peerID,CMsg_GTC_ChatServerAddressRelt msg)
    {
        Debuger.Deb.Log("====>> 聊天服务器地址回调");
        Debuger.Deb.Log(msg.strChatIP + " " + msg.port);

        //判断链接服务器是否建立成功
        if (NetworkManager.GetInstanceCS().Connect(msg.strChatIP, msg.port))
        {
            Debuger.Deb.Log("接收成功");
            //连接聊天服务器成功，请求角色信息
            var tempMsg = new CMsg_CTCH_EnterChatSvr();
            tempMsg.m_dwRoleID = (uint) Instance.m_unRoleID;
            tempMsg.m_szUserName = Instance.m_strName;
            tempMsg.m_szRoleName = Instance.account;
            tempMsg.m_strCheckString = msg.strCheckString;
            NetworkManager.GetInstanceCS().SendMsg(tempMsg, true);
        }
    }

    /// <summary>
    /// The enter result is only logged. No state changes here.
    /// </summary>
    private void CMsg_CHTC_EnterChatSvrReltCallBack(string peerID, CMsg_CHTC_EnterChatSvrRelt msg)
    {
        Debuger.Deb.Log("====>> 进入聊天服务器的回调：" + msg.m_nResult);
    }

    private void CMsg_GTC_TalentListReltCallBack(string peerID, CMsg_GTC_TalentListRelt msg)
    {
        // Clearing first ensures that a job change does not leave the previous job's rate in
        // place.
        ClearJobTalent(); //清除所有天赋后再提取

        // msg.m_sTalentList[0].m_unTalentID 职业天赋
        // msg.m_sTalentList[1].m_unTalentID 1转2转进阶天赋 //针对战斗力 ※内部发生等级突破※
        // msg.m_sTalentList[2].m_unTalentID 2转冥想定式 治疗天赋 
        // msg.m_sTalentList[3].m_unTalentID 回蓝天赋 
        // msg.m_sTalentList[4].m_unTalentID 愤怒的神兽 
        // msg.m_sTalentList[5].m_unTalentID 真气宝典 //治疗祝福
        // msg.m_sTalentList[6].m_unTalentID 蚕食+全伤宝典 //攻击百分比 全伤特殊
        // msg.m_sTalentList[7].m_unTalentID 回蓝祝福

        ExtractTalentRate(msg); //提取天赋         
    }

    /// <summary>
    /// Each change type overwrites one field with m_unValue. Some types also refresh MainMenuCtrl
    /// when the main menu is active, and attack and blood changes notify their delegates. Change
    /// types with no case are ignored.
    /// </summary>
    public void CMsg_GTC_ChangeRoleDataCallBack(string peerId, CMsg_GTC_ChangeRoleData message)
    {
        switch (message.m_stRoleDataChange.m_eChangeType)
        {
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_EXP:
                m_unExp = (int)message.m_stRoleDataChange.m_unValue;
                changeExp = true;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_BYSTAGE:
                m_byStage = (int) message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_UNLEVEL:
                m_unLevel = (int)message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_GOLD:
                m_unGold = (int)message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_HEMOGLOBIN:
                m_unStone = (int)message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_ATTACK:
                m_unAttack = (int)message.m_stRoleDataChange.m_unValue;
                // The refresh needs an object tagged MainMenu that carries MainMenuCtrl. It runs
                // before the changeDPS notification.
                if (GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
                {
                    GameObject obj = GameObject.FindGameObjectWithTag("MainMenu");
                    MainMenuCtrl mainMenu = obj.GetComponent<MainMenuCtrl>();
                    mainMenu.SetData();
                }

                if (changeDPS != null)
                {
                    changeDPS(m_unAttack);
                }
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_BLOOD:
                m_unBlood = (int)message.m_stRoleDataChange.m_unValue;
                if (GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
                {
                    GameObject obj = GameObject.FindGameObjectWithTag("MainMenu");
                    MainMenuCtrl mainMenu = obj.GetComponent<MainMenuCtrl>();
                    mainMenu.SetData();
                }

                if (changeHP != null)
                {
                    changeHP(m_unBlood);
                }
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_BYJOB:
                m_byJob = (int) message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_SKILLONELEVEL:
                m_unSkillOneLevel = (int)message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_SKILLTWOLEVEL:
                m_unSkillTwoLevel = (int)message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_SKILLTHREELEVEL:
                m_unSkillThreeLevel = (int)message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_UNNEWMAILCOUNT:
                m_unNewMailCount = (int)message.m_stRoleDataChange.m_unValue;
                if (GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
                {
                    GameObject obj = GameObject.FindGameObjectWithTag("MainMenu");
                    MainMenuCtrl mainMenu = obj.GetComponent<MainMenuCtrl>();
                    mainMenu.SetData();
                }
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_UNFREEPLUNDERCOUNT:
                m_unFreePlunderCount = (int)message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_BYWARTOKENCOUNT:
                m_unWarTokenCount = (int)message.m_stRoleDataChange.m_unValue;
                break;
            // CHANGE_UNCHALLENGETOKENCOUNT writes m_unChallengeNum, while
            // CHANGE_UNCHALLENGEMARKCOUNT writes m_unChallengeTokenCount.
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_UNCHALLENGETOKENCOUNT:
                m_unChallengeNum = (int)message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_UNCHALLENGEMARKCOUNT:
                m_unChallengeTokenCount = (int)message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_UNRANK:
                m_unRunkNum = (int)message.m_stRoleDataChange.m_unValue;
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_UNGOLDTIME:
                m_unGoldTime = (int)message.m_stRoleDataChange.m_unValue;
                if (GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
                {
                    GameObject obj = GameObject.FindGameObjectWithTag("MainMenu");
                    MainMenuCtrl mainMenu = obj.GetComponent<MainMenuCtrl>();
                    mainMenu.SetData();
                }
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_UNPLUNDERCD:
                m_unNotBattleTime = (int)message.m_stRoleDataChange.m_unValue;
                if (GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
                {
                    GameObject obj = GameObject.FindGameObjectWithTag("MainMenu");
                    MainMenuCtrl mainMenu = obj.GetComponent<MainMenuCtrl>();
                    mainMenu.SetData();
                }
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_UNNEWSOCIALCOUNT:
                m_unNewSocialCount = (int)message.m_stRoleDataChange.m_unValue;
                if (GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
                {
                    GameObject obj = GameObject.FindGameObjectWithTag("MainMenu");
                    MainMenuCtrl mainMenu = obj.GetComponent<MainMenuCtrl>();
                    mainMenu.SetData();
                }
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_UNNEWACTIVITYCOUNT:
                m_unNewActivityCount = (int)message.m_stRoleDataChange.m_unValue;
                if (GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
                {
                    GameObject obj = GameObject.FindGameObjectWithTag("MainMenu");
                    MainMenuCtrl mainMenu = obj.GetComponent<MainMenuCtrl>();
                    mainMenu.SetData();
                }
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_UNNEWSTAGECOUNT:
                m_unNewStageCount = (int)message.m_stRoleDataChange.m_unValue;
                if (GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
                {
                    GameObject obj = GameObject.FindGameObjectWithTag("MainMenu");
                    MainMenuCtrl mainMenu = obj.GetComponent<MainMenuCtrl>();
                    mainMenu.SetData();
                }
                break;
            case (byte)CMsg_GTC_ChangeRoleData.CHANGE_TYPE.CHANGE_TALK_COUNT: //禁止发言
                // limitChatTime is unsigned, so the check below is true only at exactly 0. The
                // window callback is then invoked once and cleared.
                limitChatTime = message.m_stRoleDataChange.m_unValue;
                if (limitChatTime <= 0)
                {
                    if (DelDestroyLimitChatWin != null)
                    {
                        DelDestroyLimitChatWin();
                        DelDestroyLimitChatWin = null;
                    }
                }
                break;
        }
    }

    private void CMsg_GTC_RoleItemListReltCallBack(string peerID, CMsg_GTC_RoleItemListRelt message)
    {
        // Both dictionaries are rebuilt from the first m_ubCount entries. Each nonzero item ID
        // must appear at most once per list, since Dictionary.Add throws on a repeated key.
        m_itemIDCount.Clear();
        petDebrisList.Clear();

        for (int i = 0; i < message.m_ubCount; i++)
        {
            //确保有物品存在
            if (message.m_SItemInfos[i].m_unItemID == 0)
            {
                continue;
            }
            m_itemIDCount.Add((int)message.m_SItemInfos[i].m_unItemID, (int)message.m_SItemInfos[i].m_unItemNum);

            //如果是宠物道具，则放进对应的字典
            if (message.m_SItemInfos[i].m_unItemID > 1 && DataManager.GetItemTplt(message.m_SItemInfos[i].m_unItemID).ItemType == 18 && message.m_SItemInfos[i].m_unItemNum > 0)
            {
                petDebrisList.Add((int)message.m_SItemInfos[i].m_unItemID, (int)message.m_SItemInfos[i].m_unItemNum);
            }
        }
    }

    private void CMsg_GTC_RoleAddItemReltCallBack(string peerID, CMsg_GTC_RoleAddItemRelt message)
    {
        // Item 10001 additionally records the added count and raises m_bReloveItem.
        if (message.m_ItemID == 10001)
        {
            m_bReloveItem = true;

            m_iReloveItem = (int) message.m_ubCount;
        }

        // Adds to an existing count or creates the entry. For example, 3 held plus 2 added gives
        // 5.
        if (m_itemIDCount.ContainsKey((int)message.m_ItemID))
        {
            m_itemIDCount[(int)message.m_ItemID] += (int) message.m_ubCount;
        }
        else
        {
            m_itemIDCount.Add((int)message.m_ItemID, (int) message.m_ubCount);
        }

        //如果添加的是宠物碎片，，添加到字典里
        if (DataManager.GetItemTplt(message.m_ItemID).ItemType == 18)
        {
            if (petDebrisList.ContainsKey((int)message.m_ItemID))
            {
                petDebrisList[(int)message.m_ItemID] += (int) message.m_ubCount;
            }
            else
            {
                petDebrisList.Add((int)message.m_ItemID, (int) message.m_ubCount);
            }
        }

        if (addItem != null)
        {
            addItem(message);
        }
    }

    /// <summary>
    /// Subtracts the deleted count and clamps at 0, so 3 minus 5 leaves 0. Unknown IDs and
    /// petDebrisList are left untouched.
    /// </summary>
    private void CMsg_GTC_RoleDelItemReltCallBack(string peerID, CMsg_GTC_RoleDelItemRelt message)
    {
        if (m_itemIDCount.ContainsKey((int)message.m_ItemID))
        {
            m_itemIDCount[(int)message.m_ItemID] -= message.m_ubCount;
            if (m_itemIDCount[(int)message.m_ItemID] < 0)
            {
                m_itemIDCount[(int)message.m_ItemID] = 0;
            }
        }
    }

    private void CMsg_GTC_NoticeLeaderReltCallBack(string peerID, CMsg_GTC_NoticeLeaderRelt message)
    {
        m_curGuiderState = message.m_uState;
    }

    /// <summary>
    /// Updates worn equipment per slot from each entry of type 1, 2 or 3. Slots absent from the
    /// message keep their previous value, and other types are skipped.
    /// </summary>
    private void CMsg_GTC_EquiplistReltCallBack(string peerID, CMsg_GTC_EquiplistRelt message)
    {
        foreach(SEquipItem sEquip in message.m_sEquips)
        {
            if (sEquip.m_ItemType == 1)
            {
                curWeapon = sEquip;
                if(changeCurEquip != null)
                {
                    changeCurEquip(sEquip);
                }
            }
            else if (sEquip.m_ItemType == 2)
            {
                curClothes = sEquip;
                if(changeCurEquip != null)
                {
                    changeCurEquip(sEquip);
                }
            }
            else if (sEquip.m_ItemType == 3)
            {
                curAccessories = sEquip;
                if(changeCurEquip != null)
                {
                    changeCurEquip(sEquip);
                }
            }
        }
    }

    /// <summary>
    /// Marks new equipment, files it by type and appends it to allEquips even when its type is not
    /// 1, 2 or 3, then notifies addEquipFun.
    /// </summary>
    private void CMsg_GTC_EquipAddReltCallBack(string peerID, CMsg_GTC_EquipAddRelt message)
    {
        m_bUseItem = true;

        m_iUseItemType = message.m_sEquip.m_ItemType;

        m_equipUseItem = message.m_sEquip;

        switch (message.m_sEquip.m_ItemType)
        {
            case 1:
                weapons.Add(message.m_sEquip);
                break;
            case 2:
                clothes.Add(message.m_sEquip);
                break;
            case 3:
                accessories.Add(message.m_sEquip);
                break;
        }
        allEquips.Add(message.m_sEquip);

        if (addEquipFun != null)
        {
            addEquipFun(message.m_sEquip);
        }
    }

    /// <summary>
    /// Searches all three typed lists and then allEquips for the UID. delEquipFun fires with the
    /// list's type for each typed-list removal, but not for the allEquips removal.
    /// </summary>
    private void CMsg_GTC_EquipDelReltCallBack(string peerID, CMsg_GTC_EquipDelRelt message)
    {
        for (int i = 0; i < weapons.Count; i++)
        {
            if (weapons[i].m_uID == message.m_UID)
            {
                weapons.RemoveAt(i);
                if (delEquipFun != null)
                {
                    delEquipFun(1);
                }
            }
        }

        for (int i = 0; i < clothes.Count; i++)
        {
            if (clothes[i].m_uID == message.m_UID)
            {
                clothes.RemoveAt(i);
                if (delEquipFun != null)
                {
                    delEquipFun(2);
                }
            }
        }

        for (int i = 0; i < accessories.Count; i++)
        {
            if (accessories[i].m_uID == message.m_UID)
            {
                accessories.RemoveAt(i);
                if (delEquipFun != null)
                {
                    delEquipFun(3);
                }
            }
        }

        for (int i = 0; i < allEquips.Count; i++)
        {
            if (allEquips[i].m_uID == message.m_UID)
            {
                allEquips.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Rebuilds all four lists from the first m_ubCount entries. Every entry goes into allEquips,
    /// and only types 1 to 3 go into a typed list.
    /// </summary>
    private void CMsg_GTC_EquipBagListReltCallBack(string peerID, CMsg_GTC_EquipBagListRelt message)
    {
        weapons.Clear();
        clothes.Clear();
        accessories.Clear();
        allEquips.Clear();
        for (int i = 0; i < message.m_ubCount; i++)
        {
            allEquips.Add(message.m_SEquipItems[i]);
            switch (message.m_SEquipItems[i].m_ItemType)
            {
                case 1:
                    weapons.Add(message.m_SEquipItems[i]);
                    break;
                case 2:
                    clothes.Add(message.m_SEquipItems[i]);
                    break;
                case 3:
                    accessories.Add(message.m_SEquipItems[i]);
                    break;
            }
        }
    }

    /// <summary>
    /// Rebuilds pets and takes the grid count from the message. curPet and curPetIndex follow the
    /// last pet with state 1, and keep their old values when none has it.
    /// </summary>
    private void CMsg_GTC_PetListReltCallBack(string peerID, CMsg_GTC_PetListRelt message)
    {
        pets.Clear();
        petGridLength = (int)message.m_uGirlNum;
        for (int i = 0; i < message.m_ubCount; i++)
        {
            pets.Add(message.m_SPetInfos[i]);
            if (message.m_SPetInfos[i].m_uState == 1)
            {
                curPet = message.m_SPetInfos[i];
                curPetIndex = i;
            }
        }
    }

    /// <summary>
    /// Every added pet lands in pets. During a ten-pet extraction it is also collected, and the
    /// one-shot activity listener sees it too.
    /// </summary>
    private void CMsg_GTC_PetAddReltCallBack(string peerID, CMsg_GTC_PetAddRelt message)
    {
        pets.Add(message.m_sPet);
        isReflushPetPackage = true;
        if (isPetTenExtractWaitResult)
        {
            tenExtractResults.Add(message.m_sPet);
            // Delivery happens only when the delegate is set and the list holds exactly 10. If the
            // delegate is null at that moment, the wait flag stays true.
            if (DelTenExtractPetResult != null && tenExtractResults.Count == 10)
            {
                DelTenExtractPetResult(tenExtractResults);
                isPetTenExtractWaitResult = false;
            }
        }

        if (ActivityDisplayGetedPetInfo != null)
        {
            ActivityDisplayGetedPetInfo(message.m_sPet);
            ActivityDisplayGetedPetInfo = null;
        }
    }

    /// <summary>
    /// Removes only the first pet with the UID. curPet and curPetIndex are not adjusted here.
    /// </summary>
    private void CMsg_GTC_PetDelReltCallBack(string peerID, CMsg_GTC_PetDelRelt message)
    {
        for (int i = 0; i < pets.Count; i++)
        {
            if (pets[i].m_uID == message.m_UID)
            {
                pets.RemoveAt(i);
                break;
            }
        }

        isReflushPetPackage = true;
    }

    private void CMsg_GTC_PetOpenGrilReltCallBack(string peerID, CMsg_GTC_PetOpenGrilRelt message)
    {
        // Result 1 counts as success and adds exactly one grid. Any other result only logs.
        if (message.m_uResult == 1)
        {
            Debuger.Deb.Log("购买格子成功");
            isAddGridLength = true;
            petGridLength++;
        }
        else
        {
            Debuger.Deb.Log("购买格子失败");
        }
    }

    /// <summary>
    /// Finds the trained pet by UID. If its level rose, the level-up panel is shown and the UI is
    /// locked. The aptitude gains are stored, and then the list entry is replaced.
    /// </summary>
    private void CMsg_GTC_PetTrainningReltCallBack(string peetID, CMsg_GTC_PetTrainningRelt message)
    {
        for (int i = 0; i < pets.Count; i++)
        {
            if (pets[i].m_uID == message.m_sPet.m_uID)
            {
                if (message.m_sPet.m_uID == curPet.m_uID)
                {
                    curPet = message.m_sPet;
                }

                //如果培养升级则显示
                if (pets[i].m_uLevel < message.m_sPet.m_uLevel)
                {
                    NetworkShowCtrl.instance.petLevelUp.gameObject.SetActive(true);
                    NetworkShowCtrl.instance.petLevelUp.SetData(
                        message.m_sPet.m_unPetID,
                        message.m_sPet.m_uLevel,
                        message.m_sPet.m_unAttack,
                        message.m_sPet.m_unBlood,
                        message.m_sPet.m_szPetName);
                    LockUICtrl.Instance.LockUI();
                }

                // The gains are computed before pets[i] is overwritten below. For example, a blood
                // aptitude going from 8.0 to 8.6 gives addHP 0.6.
                addAttack = message.m_sPet.m_fAttackAptiude - pets[i].m_fAttackAptiude;
                Debuger.Deb.Log("addAttack" + addAttack);
                addHP = message.m_sPet.m_fBloodAptitude - pets[i].m_fBloodAptitude;
                Debuger.Deb.Log("addHp" + addHP);
                Debuger.Deb.Log("培养成功");
                pets[i] = message.m_sPet;
                isShowPetAddNum = true;

                isReflushPetPackage = true;
                break;
            }
        }

        //遍历完还没有找到的话检查下curpet进行更新
        if (message.m_sPet.m_uID == curPet.m_uID)
        {
            curPet = message.m_sPet;
        }
    }

    /// <summary>
    /// Replaces the matching pet and records it as advanceSuccessPet. A UID not in pets changes
    /// nothing and raises no flags.
    /// </summary>
    private void CMsg_GTC_PetAdvanceReltCallBack(string peerID, CMsg_GTC_PetAdvanceRelt message)
    {
        for (int i = 0; i < pets.Count; i++)
        {
            if (pets[i].m_uID == message.m_sPet.m_uID)
            {
                Debuger.Deb.Log("进阶成功");
                pets[i] = message.m_sPet;
                advanceSuccessPet = message.m_sPet;
                isReflushPetPackage = true;
                isClearAdvance = true;
                break;
            }
        }
    }

    private void CMsg_GTC_PetEquipReltCallBack(string peerID, CMsg_GTC_PetEquipRelt message)
    {
        // Results 1 and 2 are both accepted and written as the new state of
        // PetAttribute.curPetInfo. Any other result only logs.
        if (message.m_uResult == 1 || message.m_uResult == 2)
        {
            // Advances the tutorial when it is waiting on the level-5 pet choose-fight step.
            if (GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level5Pet
                && GuiderManager.Instance.level5PetGuider == GuiderManager.Level5PetGuider.chooseFight)
            {
                GuiderManager.Instance.NextGuider();
            }


            int curIndex = -1;
            Debuger.Deb.Log("宠物状态改变");
            for (int i = 0; i < pets.Count; i++)
            {
                if (pets[i].m_uID == PetAttribute.curPetInfo.m_uID)
                {
                    PetAttribute.curPetInfo.m_uState = message.m_uResult;
                    // State 2 empties curPet by replacing it with a new SPetInfo.
                    if (PetAttribute.curPetInfo.m_uState == 2)
                    {
                        PlayerDataCtrl.Instance.curPet = new SPetInfo();
                    }
                    pets[i] = PetAttribute.curPetInfo;
                    curIndex = i;
                    isReflushPetState = true;
                }
            }

            // When the selected pet became state 1, it becomes curPet and every other pet is set
            // to state 2, so at most one pet keeps state 1.
            if (PetAttribute.curPetInfo.m_uState == 1 && curIndex != -1) //如果没要设置参战，并且设置id有效
            {
                for (int i = 0; i < pets.Count; i++)
                {
                    if (i == curIndex)
                    {
                        curPetIndex = curIndex;

                        curPet = pets[i];
                    }
                    else
                    {
                        SPetInfo info = pets[i];
                        info.m_uState = 2;
                        pets[i] = info;
                    }
                }
            }
        }
        else
        {
            Debuger.Deb.Log("宠物状态改变失败");
        }
    }

    /// <summary>
    /// On result 1, the forgotten skill is cleared from the first of the three study slots that
    /// holds it, on the fighting pet or on the secondary pet. The updated info is then copied back
    /// into pets, and into curPet for the fighting pet.
    /// </summary>
    private void CMsg_GTC_PetForgotSkillReltCallBack(string peerID, CMsg_GTC_PetForgotSkillRelt message)
    {
        if (message.m_uResult == 1)
        {
            //如果是参战宠物
            if (PetAttribute.isCurPet)
            {
                if (PetAttribute.curPetInfo.m_unStudySkill1 == PetAttribute.curSkillID)
                {
                    PetAttribute.curPetInfo.m_unStudySkill1 = 0;
                }
                else if (PetAttribute.curPetInfo.m_unStudySkill2 == PetAttribute.curSkillID)
                {
                    PetAttribute.curPetInfo.m_unStudySkill2 = 0;
                }
                else if (PetAttribute.curPetInfo.m_unStudySkill3 == PetAttribute.curSkillID)
                {
                    PetAttribute.curPetInfo.m_unStudySkill3 = 0;
                }
                for (int i = 0; i < pets.Count; i++)
                {
                    if (pets[i].m_uID == PetAttribute.curPetInfo.m_uID)
                    {
                        pets[i] = PetAttribute.curPetInfo;
                    }
                    if (curPet.m_uID == PetAttribute.curPetInfo.m_uID)
                    {
                        curPet = PetAttribute.curPetInfo;
                    }
                }
            }
            else //如果不是参战宠物
            {
                // The non-fighting branch updates only pets and leaves curPet alone.
                if (PetAttribute.curSecondaryPetInfo.m_unStudySkill1 == PetAttribute.curSecondarySkillID)
                {
                    PetAttribute.curSecondaryPetInfo.m_unStudySkill1 = 0;
                }
                else if (PetAttribute.curSecondaryPetInfo.m_unStudySkill2 == PetAttribute.curSecondarySkillID)
                {
                    PetAttribute.curSecondaryPetInfo.m_unStudySkill2 = 0;
                }
                else if (PetAttribute.curSecondaryPetInfo.m_unStudySkill3 == PetAttribute.curSecondarySkillID)
                {
                    PetAttribute.curSecondaryPetInfo.m_unStudySkill3 = 0;
                }
                for (int i = 0; i < pets.Count; i++)
                {
                    if (pets[i].m_uID == PetAttribute.curSecondaryPetInfo.m_uID)
                    {
                        pets[i] = PetAttribute.curSecondaryPetInfo;
                    }
                }
            }
            isReflushPetSkill = true;
            Debuger.Deb.Log("遗忘成功");
        }
        else
        {
            Debuger.Deb.Log("遗忘失败");
        }
    }

    private void CMsg_GTC_SystemMsgCallBack(string peerID, CMsg_GTC_SystemMsg message)
    {
        // The message is logged as a warning and passed with its count to SystemMsgCtrl.
        Debuger.Deb.LogWarning(message.MessageString);
        SystemMsgCtrl.AddSystemMsg(message.MessageString , message.byCount);
    }

    private void CMsg_GTC_FashionListReltCallBack(string peerID, CMsg_GTC_FashionListRelt message)
    {
        // Rebuilds fashions. curFashion follows the last entry with state 1 and keeps its old
        // value when none has that state.
        fashions.Clear();
        foreach (SFashionInfo info in message.m_SFashionInfos)
        {
            fashions.Add(info);
            if (info.m_uState == 1)
            {
                curFashion = (int) info.m_unFashionID;
            }
            Debuger.Deb.Log("时装id = " + info.m_unFashionID);
            Debuger.Deb.Log("时装状态 = " + info.m_uState);
        }
        isGetInitData = true;
    }

    /// <summary>
    /// 时装到期
    /// </summary>
    /// <param name="peerID"></param>
    /// <param name="message"></param>
    private void CMsg_GTC_FashionFailureReltCallBack(string peerID, CMsg_GTC_FashionFailureRelt message)
    {
        Debuger.Deb.Log("时装到期 = " + message.m_unFashionID);
        // Builds a replacement entry with time 0 and state 0 and writes it over every entry with
        // the expired ID. An ID not in fashions adds nothing.
        SFashionInfo info = new SFashionInfo();
        info.m_unFashionID = message.m_unFashionID;
        info.m_unTime = 0;
        info.m_uState = 0;
        if (curFashion == info.m_unFashionID)
        {
            curFashion = 0;
        }
        for (int i = 0; i < fashions.Count; i++)
        {
            if (fashions[i].m_unFashionID == info.m_unFashionID)
            {
                fashions[i] = info;
            }
        }
    }

    private void CMsg_GTC_PetFindItemReltCallBack(string peerID, CMsg_GTC_PetFindItemRelt message)
    {
        // Shows the find panel only when an item was found, filled from curPet's ID, name and
        // quality plus the found item and count.
        if (message.m_sFindItem.m_unItemID != 0)
        {
            NetworkShowCtrl.instance.petFind.gameObject.SetActive(true);
            NetworkShowCtrl.instance.petFind.SetData(PlayerDataCtrl.instance.curPet.m_unPetID,
                PlayerDataCtrl.instance.curPet.m_szPetName,
                (int) PlayerDataCtrl.instance.curPet.m_unQuality,
                message.m_sFindItem.m_unItemID,
                message.m_sFindItem.m_unItemNum);
        }
    }

    private void CMsg_GTC_NoticePingZanReltCallBack(string peerID, CMsg_GTC_NoticePingZanRelt message)
    {
        Debuger.Deb.Log("显示評赞窗口");
        // The second ShowUrl argument is 1 for this notice and 2 for the two award notices below.
        NetworkShowCtrl.instance.ShowUrl(message.m_uType, 1);
    }

    private void CMsg_GTC_NoticePingZanAwardReltCallBack(string peerID, CMsg_GTC_NoticePingZanAwardRelt message)
    {
        Debuger.Deb.Log("显示評赞奖励窗口1");
        NetworkShowCtrl.instance.ShowUrl(message.m_uType, 2);
    }

    private void CMsg_GTC_PingZanReltCallBack(string peerID, CMsg_GTC_PingZanRelt message)
    {
        Debuger.Deb.Log("显示評赞奖励窗口2");
        NetworkShowCtrl.instance.ShowUrl(message.m_uType, 2);
    }

    private void CMsg_GTC_PingZanAwardReltCallBack(string peerID, CMsg_GTC_PingZanAwardRelt message)
    {
        Debuger.Deb.Log("关闭評赞窗口");
        // The window closes on every result. Result 1 shows text 578, and any other result shows
        // text 579.
        if (message.m_uResult == 1)
        {
            NetworkShowCtrl.instance.CloseUrl();
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(578), true);
        }
        else
        {
            NetworkShowCtrl.instance.CloseUrl();
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(579), true);
        }
    }
}
