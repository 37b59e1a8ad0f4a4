/*
 * Binds incoming network message IDs to their callbacks. Init runs once: for each protocol ID it
 * creates one message object, points the object's _messageHandler field at a method of a single
 * shared MessageHandler, and passes the object with its ID to RegisterMessage. GetInstanceGS()
 * receives every registration up to the monthly-card entries, under IDs in the 3000s plus 2219.
 * The last six go to GetInstanceCS() under IDs 1005 to 1010. A static flag turns every call after
 * the first into an immediate return.
 */
using UnityEngine;

/// <summary>
/// Inherits MonoBehaviour, but all its members are static and it defines no Unity callbacks, so
/// ProtocolRegister.Init() can be called without the component being attached to any GameObject.
/// </summary>
public class ProtocolRegister : MonoBehaviour {
    /// <summary>
    /// Guard for Init. It is false until the first call and true after that. Nothing in this class
    /// sets it back to false, so this method can register the whole table only once per run.
    /// </summary>
    private static bool isInit = false;
    // 消息回调处理类
    private static MessageHandler _messageHandler = new MessageHandler();
    // 消息初始化
    public static void Init(){
        // A second call returns here before any object is created, so no duplicate message objects
        // are built and no ID is passed to RegisterMessage a second time.
        if (isInit)
        {
            // The objects registered by the first call stay wherever that call left them. This
            // method keeps no reference to them, so returning here leaves nothing to clean up.
            return;
        }
        // The flag is set before the first registration, not after the last. If any call below
        // throws, the IDs registered up to that point stay registered, and later calls to Init
        // return at the guard without finishing the rest.
        isInit = true;
        // Declared as the common base type so one local can hold every message class in turn. Each
        // class assigned below, including the CMsg_CHTC ones at the end, must derive from
        // GTC_MessageBase for this method to compile. The null start value is never registered,
        // because every RegisterMessage call follows a fresh new.
        GTC_MessageBase message = null;
  //测试消息
       message = new GTC_TestMessage();
        // The callback is a method group bound to the one static MessageHandler instance. Every
        // message object registered in this method therefore calls into that same object, and any
        // fields it keeps are shared across all message types.
        message._messageHandler = _messageHandler.Handle_TestMessage;
        // The number passed here is the only link between the incoming ID and this object. The
        // class, the handler method and the ID are tied together only by these three adjacent
        // lines, so an edit to one entry has to keep all three in step.
        NetworkManager.GetInstanceGS().RegisterMessage(3200, message);
        // Each pass repeats the same order: create the object, assign its handler, then register
        // it. The handler is in place before the object is handed to the manager.
        message = new CMsg_GTC_RecommendServerRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_RecommendServerRelt;
        // Registration order does not follow ID order: 3003 and 3004 are registered here before
        // 3002 further down. Nothing in this method depends on the order of these calls.
        NetworkManager.GetInstanceGS().RegisterMessage(3003, message);
        message = new CMsg_GTC_ServerListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ServerListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3004, message);
        message = new CMsg_GTC_RoleCreateRelt();
        // The handler name does not match the class name (RoleCreate against CreatePlayer). The
        // pairing comes only from this explicit assignment, so names need not match, and a rename
        // on either side only has to be carried into this line.
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_CreatePlayerRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3051, message);
        message = new CMsg_GTC_LoginRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_LoginRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3002, message);
 //好友协议
        message = new CMsg_GTC_FriendListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_FriendListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3100, message);
        message = new CMsg_GTC_EnemyListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EnemyListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3101, message);
        message = new CMsg_GTC_RefreshListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_RefreshListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3102, message);
        message = new CMsg_GTC_AddFriendRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_AddFriendRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3103, message);
        message = new CMsg_GTC_RollAwardRelt();
        // Another case where the type and handler names differ: the class ends in RollAwardRelt
        // and the handler in RollAward. Only the assignment matters.
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_RollAward;
        NetworkManager.GetInstanceGS().RegisterMessage(3107, message);
        message = new CMsg_GTC_GiveGiftRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GiveGiftRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3108, message);
        message = new CMsg_GTC_EnemyPlunderRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EnemyPlunderRelt;
        // Each ID in this method appears once per manager. Sections mix ranges (this one holds
        // 3100 to 3108 next to 3136 and 3137), so a new entry must be checked against the whole
        // method, not just its own section.
        NetworkManager.GetInstanceGS().RegisterMessage(3137, message);
        message = new CMsg_GTC_FindPlayerRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_FindPlayerRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3105, message);
        message = new CMsg_GTC_DeleteFriendRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_DeleteFriendRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3104, message);
        message = new CMsg_GTC_DeleteEnemyRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_DeleteEnemyRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3106, message);
        message = new CMsg_GTC_FindPlunderRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_FindPlunderRelt;
        // 3136 belongs to this section, while 3133 to 3135 are registered in the next one.
        // Searching for the number, not the heading, finds an entry.
        NetworkManager.GetInstanceGS().RegisterMessage(3136, message);
 //掠夺
        message = new CMsg_GTC_PlunderInfoRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PlunderInfoRelt;
        // The three plunder IDs are registered as 3135, 3133, 3134. As elsewhere, the sequence of
        // calls carries no meaning.
        NetworkManager.GetInstanceGS().RegisterMessage(3135, message);
        message = new CMsg_GTC_PlunderRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PlunderRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3133, message);
        message = new CMsg_GTC_UsePlunderTokenRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_UsePlunderTokenRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3134, message);
        message = new CMsg_GTC_ChallegenRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ChallegenRelt;
        // 3142 ends the plunder section, while 3140, 3141 and 3143 to 3146 sit in the section
        // below. Neighbouring numbers can live under different headings.
        NetworkManager.GetInstanceGS().RegisterMessage(3142, message);
        //竞技协议
        message = new CMsg_GTC_ConvertIntegralRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ConvertIntegralRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3143, message);
        message = new CMsg_GTC_ConvertItemListRelt();
        message._messageHandler =_messageHandler.Handle_CMsg_GTC_ConvertItemListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3144, message);
        message = new CMsg_GTC_EnterColiseumRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EnterColiseumRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3140, message);
        message = new CMsg_GTC_RefreshIntegralRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_RefreshIntegralRelt;
        // 3141 is registered after 3140 and 3144, one more case where adjacent IDs are spread
        // across the block.
        NetworkManager.GetInstanceGS().RegisterMessage(3141, message);
        message = new CMsg_GTC_SendAwardToClientRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_SendAwardToClientRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3146, message);
        message = new CMsg_GTC_UseColiseumTokenRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_UseColiseumTokenRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3145, message);
        message = new CMsg_GTC_BuyItemRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BuyItemRelt;
        // Buy and use-item results (3150, 3151) are registered with the same manager as the rest
        // of this block, through GetInstanceGS() again rather than a cached reference.
        NetworkManager.GetInstanceGS().RegisterMessage(3150, message);
        message = new CMsg_GTC_UseItemRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_UseItemRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3151, message);
        message = new CMsg_GTC_SkillLevelUpRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_SkillLevelUpRelt;
        // The IDs switch here from the 3140s to 3071 to 3074 without a new heading. The four are
        // registered as 3073, 3074, 3071, 3072.
        NetworkManager.GetInstanceGS().RegisterMessage(3073, message);
        message = new CMsg_GTC_QuickBuyRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_QuickBuyRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3074, message);
        message = new CMsg_GTC_ExLevelUpRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ExLevelUpRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3071, message);
        message = new CMsg_GTC_ChangeLiveRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ChangeLiveRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3072, message);
 //消息
        message = new CMsg_GTC_MsgEventlistRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_MsgEventlistRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3160, message);
        message = new CMsg_GTC_AswerFriendRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_AswerFriendRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3162, message);
        message = new CMsg_GTC_FriendHelpRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_FriendHelpRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3161, message);
        message = new CMsg_GTC_AgreeHelpRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_AgreeHelpRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3164, message);
        message = new CMsg_GTC_RevengeRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_RevengeRelt;
        // Revenge (3165) and look-property (3167) close this section. No 3166 is registered
        // anywhere in this method.
        NetworkManager.GetInstanceGS().RegisterMessage(3165, message);
        message = new CMsg_GTC_LookPropertyRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_LookPropertyRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3167, message);
 //聊天
        message = new CMsg_GTC_GetChatMsgRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GetChatMsgRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3168, message);
        message = new CMsg_GTC_SendChatMsgRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_SendChatMsgRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3169, message);
        message = new CMsg_GTC_MsgDisposeRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_MsgDisposeRelt;
        // The third registration under the chat heading uses 3163, between the message-section IDs
        // 3162 and 3164.
        NetworkManager.GetInstanceGS().RegisterMessage(3163, message);
        //道具
        message = new CMsg_GTC_RoleAddItemRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_RoleAddItemRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3058, message);
        message = new CMsg_GTC_RoleDelItemRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_RoleDelItemRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3059, message);
        message = new CMsg_GTC_RoleItemListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_RoleItemListRelt;
        // Item list (3057) is registered after add (3058) and delete (3059). Registration order
        // implies no processing order between them.
        NetworkManager.GetInstanceGS().RegisterMessage(3057, message);
        message = new CMsg_GTC_EnterLevelRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EnterLevelRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3154, message);
        message = new CMsg_GTC_EnterLoginRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EnterLoginRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3153, message);
        message = new CMsg_GTC_EnterPayRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EnterPayRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3155, message);
        message = new CMsg_GTC_EnterSuccessRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EnterSuccessRelt;
        // 3153 to 3157 are registered here out of sequence, with 3152 (GetAward) right after them.
        NetworkManager.GetInstanceGS().RegisterMessage(3156, message);
        message = new CMsg_GTC_GetAwardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GetAwardRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3152, message);
        message = new CMsg_GTC_NoticeLeaderRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_NoticeLeaderRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3157, message);
        message = new CMsg_GTC_EquipBagListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EquipBagListRelt;
        // The equipment lists use 3210 and 3211. The rest of the 3212 to 3221 equipment range is
        // registered further down, after the copy and boss entries.
        NetworkManager.GetInstanceGS().RegisterMessage(3211, message);
        message = new CMsg_GTC_EquiplistRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EquiplistRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3210, message);
        message = new CMsg_GTC_RoleBriefInfoRelt();
        // Handler name and class name differ again (RoleBriefInfoRelt against RoleBriefInfo). The
        // explicit assignment is what connects them.
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_RoleBriefInfo;
        NetworkManager.GetInstanceGS().RegisterMessage(3070, message);
        message = new CMsg_GTC_ChangeRoleData();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ChangeRoleData;
        // ChangeRoleData has no Relt suffix, unlike most classes here. It is registered exactly
        // like the others.
        NetworkManager.GetInstanceGS().RegisterMessage(3054, message);
        message = new CMsg_GTC_CopyInfoRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_CopyInfoRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3120, message);
        message = new CMsg_GTC_RecuriteRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_RecuriteRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3130, message);
        message = new CMsg_GTC_BattleResultRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BattleResultRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3138, message);
        message = new CMsg_GTC_PlayerReviveRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PlayerReviveRelt;
        // Revive results come as two classes, 3181 and 3186, each with its own handler.
        NetworkManager.GetInstanceGS().RegisterMessage(3181, message);
        message = new CMsg_GTC_BossPlayerReviveRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BossPlayerReviveRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3186, message);
        message = new CMsg_GTC_BossRankRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BossRankRelt;
        // The boss and trial IDs 3180 to 3194 are spread over this block and the daily section,
        // which holds 3194.
        NetworkManager.GetInstanceGS().RegisterMessage(3180, message);
        message = new CMsg_GTC_BossEnternRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BossEnternRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3187, message);
        message = new CMsg_GTC_TryRankRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_TryRankRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3184, message);
        message = new CMsg_GTC_TryPlayerRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_TryPlayerRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3182, message);
        message = new CMsg_GTC_TryPlayerAwardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_TryPlayerAwardRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3183, message);
        message = new CMsg_GTC_TryBattleResultRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_TryBattleResultRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3189, message);
        message = new CMsg_GTC_TryAwardDataRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_TryAwardDataRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3190, message);
        message = new CMsg_GTC_ServersTimeRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ServersTimeRelt;
        // 3301 is one of three IDs in the 3300s, registered in three separate places (3301 here,
        // 3302 and 3303 further down).
        NetworkManager.GetInstanceGS().RegisterMessage(3301, message);
        message = new CMsg_GTC_ReBeginBattleRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ReBeginBattleRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3139, message);
        message = new CMsg_GTC_BossBloodRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BossBloodRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3191, message);
        message = new CMsg_GTC_TryReBginRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_TryReBginRelt;
        // The trial restart result (3192) sits next to the boss-blood entry (3191); 3193 comes a
        // few entries later after SystemMsg.
        NetworkManager.GetInstanceGS().RegisterMessage(3192, message);
        message = new CMsg_GTC_BringGoldRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BringGoldRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3075, message);
        message = new CMsg_GTC_PlayerGoldRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PlayerGoldRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3302, message);
        message = new CMsg_GTC_CopyVesselRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_CopyVesselRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3122, message);
        message = new CMsg_GTC_GetBoxAwardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GetBoxAwardRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3123, message);
        message = new CMsg_GTC_EquipWearRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EquipWearRelt;
        // The trailing comments on the next few entries describe the message. The registration
        // itself is identical in shape to the rest.
        NetworkManager.GetInstanceGS().RegisterMessage(3216, message);//穿装备成功
        message = new CMsg_GTC_PayItemRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PayItemRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3149, message);//支付成功
        message = new CMsg_GTC_EquipAddRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EquipAddRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3220, message);//装备添加
        message = new CMsg_GTC_EquipDelRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EquipDelRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3221, message);//装备删除
        message = new CMsg_GTC_EqiupEnhanceRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EqiupEnhanceRelt;
        // Enhance (3212) and compose (3213) continue the equipment range. The class names here are
        // used exactly as spelled in both type and handler.
        NetworkManager.GetInstanceGS().RegisterMessage(3212, message);
        message = new CMsg_GTC_EquipComposeRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EquipComposeRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3213, message);
        message = new CMsg_GTC_EqiupWishNumRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EqiupWishNumRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3217, message);
        message = new CMsg_GTC_EquipResoleRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EquipResoleRelt;
        // 3215, 3217 and 3218 are registered out of order, and no 3214 or 3219 is registered in
        // this method.
        NetworkManager.GetInstanceGS().RegisterMessage(3215, message);
        message = new CMsg_GTC_EquipDropListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EquipDropListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3218, message);
        message = new CMsg_GTC_SystemMsg();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_SystemMsg;
        // SystemMsg (3056) is registered deep in the equipment run, far from 3054 and 3057. Its
        // position has no effect.
        NetworkManager.GetInstanceGS().RegisterMessage(3056, message);
        message = new CMsg_GTC_TryDropItemRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_TryDropItemRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3193, message);
      //副本难度
        message = new CMsg_GTC_CopyGradeRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_CopyGradeRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3124, message);
        message = new CMsg_GTC_GetGradeAwardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GetGradeAwardRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3125, message);
        message = new CMsg_GTC_ConvertGiftRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ConvertGiftRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3234, message);
      //每日活动
        message = new CMsg_GTC_DailyInfoRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_DailyInfoRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3230, message);
        message = new CMsg_GTC_GetOpenAwardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GetOpenAwardRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3233, message);//获取开服七日奖励
        message = new CMsg_GTC_GetTaskAwardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GetTaskAwardRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3231, message);//获取开服任务的奖励
        message = new CMsg_GTC_OpenTaskListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_OpenTaskListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3232, message);//查看开服任务
        message = new CMsg_GTC_BeginBossBattleRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BeginBossBattleRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3194, message);//召唤boss
        message = new CMsg_GTC_ActivityNumRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ActivityNumRelt;
        // 3158 extends the 3152 to 3157 run registered in the item section above.
        NetworkManager.GetInstanceGS().RegisterMessage(3158, message);//副本剩余次数
        message = new CMsg_GTC_GetCopyTaskRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GetCopyTaskRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3126, message);//副本任务
//藏宝地图
        message = new CMsg_GTC_BuyWalkNumRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BuyWalkNumRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3242, message);//购买藏宝图行走次数
        message = new CMsg_GTC_GetWalkNumRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GetWalkNumRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3241, message);//打开行走次数
        message = new CMsg_GTC_XunBaoMapRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_XunBaoMapRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3240, message);//打开寻宝地图次数
        message = new CMsg_GTC_XunBaoChuanSongRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_XunBaoChuanSongRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3243, message);//走入传送门
        message = new CMsg_GTC_XunBaoAwardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_XunBaoAwardRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3244, message);//九宫江所有的奖励
        message = new CMsg_GTC_ChangeCopyStateRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ChangeCopyStateRelt;
        // 3127 continues the copy-related 3120 to 3126 numbers even though it is registered under
        // the map heading.
        NetworkManager.GetInstanceGS().RegisterMessage(3127, message);//改变状态

        // This block has no heading. It starts with 3303 and then moves into the lair entries 3250
        // to 3256.
        message = new CMsg_GTC_RestarSeverRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_RestarSeverRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3303, message);//运营走马灯
        message = new CMsg_GTC_BuyLairTimesRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BuyLairTimesRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3252, message);//购买巢穴次数
        message = new CMsg_GTC_DragonAwardListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_DragonAwardListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3253, message);//巢穴所有奖励列表
        message = new CMsg_GTC_DragonLairListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_DragonLairListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3250, message);//获取巢穴内区域列表
        message = new CMsg_GTC_EnterDrangonLairRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EnterDrangonLairRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3251, message);//进入区域巢穴
        message = new CMsg_GTC_GetDragonAwardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GetDragonAwardRelt;
        // The lair IDs are registered as 3252, 3253, 3250, 3251, 3254, 3256, 3255. Each number
        // still maps to exactly one object.
        NetworkManager.GetInstanceGS().RegisterMessage(3254, message);//获取打败区域巢穴的奖励
        message = new CMsg_GTC_NoticeLairRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_NoticeLairRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3256, message);//巢穴通知
        message = new CMsg_GTC_EnterRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EnterRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3255, message);//进入场景成功
        message = new CMsg_GTC_BuyDragonNumRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BuyDragonNumRelt;
        // 3262 is registered with the lair entries, while 3260 and 3261 follow under the talent
        // heading. Neighbouring numbers, different sections.
        NetworkManager.GetInstanceGS().RegisterMessage(3262, message);//购买巢穴次数
        //天赋 /练功
        message = new CMsg_GTC_TalentListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_TalentListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3260, message);//获取天赋
        message = new CMsg_GTC_TrainTalentRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_TrainTalentRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3261, message);//练功
        //宠物 坐骑
        message = new CMsg_GTC_PetAddRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetAddRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3282, message);//添加宠物
        message = new CMsg_GTC_PetAdvanceRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetAdvanceRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3287, message);//宠物品阶
        message = new CMsg_GTC_PetComposeRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetComposeRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3288, message);//宠物合成
        message = new CMsg_GTC_PetDelRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetDelRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3283, message);//宠物删除
        message = new CMsg_GTC_PetEquipRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetEquipRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3284, message);//宠物穿戴
        message = new CMsg_GTC_PetGetGiftListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetGetGiftListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3291, message);//宠物获取礼物列表
        message = new CMsg_GTC_PetGetGiftRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetGetGiftRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3290, message);//宠物获取礼物
        message = new CMsg_GTC_PetListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3280, message);//宠物列表
        message = new CMsg_GTC_PetOpenGrilRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetOpenGrilRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3286, message);//宠物开启孔位
        message = new CMsg_GTC_PetPosRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetPosRelt;
        // 3281 is registered the same way as its neighbours, with a handler bound to the shared
        // MessageHandler.
        NetworkManager.GetInstanceGS().RegisterMessage(3281, message);
        message = new CMsg_GTC_PetTrainningRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetTrainningRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3289, message);//宠物培养
//****时装
        message = new CMsg_GTC_BuyFashionRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BuyFashionRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3272, message);//购买时装成功
        message = new CMsg_GTC_FashionFailureRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_FashionFailureRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3273, message);//时装过期
        message = new CMsg_GTC_FashionListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_FashionListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3270, message);//时装列表
        message = new CMsg_GTC_FashionUpRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_FashionUpRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3271, message);//升级时装
        // Pet information (3292) and forget-skill (3293) continue the pet range from 3291.
        message = new CMsg_GTC_PetInfomationRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetInfomationRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3292, message);//请求宠物信息
        message = new CMsg_GTC_PetForgotSkillRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetForgotSkillRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3293, message);//遗忘技能
        message = new CMsg_GTC_EquipFastResoleRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_EquipFastResoleRelt;
        // Registered with the GS manager under 2219, the only ID in this method below 3000 that is
        // not one of the CS chat IDs.
        NetworkManager.GetInstanceGS().RegisterMessage(2219, message);//快速分解
        message = new CMsg_GTC_PetFindItemRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PetFindItemRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3294, message);//宠物喜爱道具
        // The blank lines between creation and handler assignment in the next two entries do not
        // change the create-assign-register sequence.
        message = new CMsg_GTC_GetRankNumRelt();

        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GetRankNumRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3147, message);//获取排名次数
        // This result comes through the GS manager. The CS registrations start only after the
        // monthly-card entries.
        message = new CMsg_GTC_ChatServerAddressRelt();

        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ChatServerAddressRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3009, message);//获取聊天服务器地址
        //评价
        message = new CMsg_GTC_PingZanAwardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PingZanAwardRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3311, message);//评价获取奖励
        message = new CMsg_GTC_PingZanRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_PingZanRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3310, message);//评价

        message = new CMsg_GTC_NoticePingZanRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_NoticePingZanRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3312, message);//评价去领奖

        message = new CMsg_GTC_NoticePingZanAwardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_NoticePingZanAwardRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3313, message);//评价领奖后飘字
        // The invite entries 3320 to 3322 sit under the rating heading and are registered in
        // numeric order.
        message = new CMsg_GTC_InviteListRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_InviteListRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3320, message);//邀请列表
        message = new CMsg_GTC_ActivateInviteCodeRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_ActivateInviteCodeRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3321, message);//激活邀请码
        message = new CMsg_GTC_GetInviteAwardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_GetInviteAwardRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3322, message);//获取奖励
        //月卡
        message = new CMsg_GTC_MonthCardRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_MonthCardRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3331, message);//月卡信息
        message = new CMsg_GTC_BringCrystalRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_GTC_BringCrystalRelt;
        NetworkManager.GetInstanceGS().RegisterMessage(3330, message);//带进副本反馈
        // From here the objects go to GetInstanceCS() instead. They still share the same local,
        // the same MessageHandler instance and the same isInit guard, so the chat-side callbacks
        // are set up in the same single pass.
        message = new CMsg_CHTC_GetChatTextRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_CHTC_GetChatTextRelt;
        // The CS IDs 1005 to 1010 are below every GS ID used here, so no number is registered with
        // both managers in this method.
        NetworkManager.GetInstanceCS().RegisterMessage(1008, message);//世界消息
        message = new CMsg_CHTC_EnterChatSvrRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_CHTC_EnterChatSvrRelt;
        NetworkManager.GetInstanceCS().RegisterMessage(1007, message);//进入聊天服务器
        message = new CMsg_CHTC_GetPlayerTextRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_CHTC_GetPlayerTextRelt;
        NetworkManager.GetInstanceCS().RegisterMessage(1009, message);//玩家私聊
        // PrivateChat and TransChat carry no Relt suffix, yet they are created and registered
        // exactly like the reply classes around them.
        message = new CMsg_CHTC_PrivateChat();
        message._messageHandler = _messageHandler.Handle_CMsg_CHTC_PrivateChat;
        NetworkManager.GetInstanceCS().RegisterMessage(1006, message);//私聊
        message = new CMsg_CHTC_TransChat();
        message._messageHandler = _messageHandler.Handle_CMsg_CHTC_TransChat;
        NetworkManager.GetInstanceCS().RegisterMessage(1005, message);//传送聊天信息
        // This is the last registration. Init returns nothing and does not check any
        // RegisterMessage result, so it gives the caller no sign of whether each entry took
        // effect.
        message = new CMsg_CHTC_PrivateChatRelt();
        message._messageHandler = _messageHandler.Handle_CMsg_CHTC_PrivateChatRelt;
        NetworkManager.GetInstanceCS().RegisterMessage(1010, message);//私聊回包

    }
}
