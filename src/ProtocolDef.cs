/// <summary>
/// Message numbers. CTCH/CHTC codes (1000s) carry chat traffic, CTG codes (2000s) are client
/// requests, and GTC codes (3000s) are server replies. Both ends must use identical numbers.
/// </summary>
public class ProtocolDef
{
	//--------聊天相关--------
	public const int CTCH_PublicChat			=	1000;			// 广播消息
	public const int CTCH_PrivateChat			=	1001;			// 一对一消息
	public const int CTCH_EnterChatSvr			=	1002;			// 进入聊天服务器
	public const int CTCH_GetChatTextReq		=	1003;			// 查询聊天内容
	public const int CTCH_GetPlayerTextReq		=	1004;			// 查询离线玩家聊天内容
	
	public const int CHTC_TransChat				=	1005;			// 转发消息
	public const int CHTC_PrivateChat			=	1006;			// 一对一消息
	public const int CHTC_EnterChatSvrRelt		=	1007;			// 进入聊天服务器返回
	public const int CHTC_GetChatTextRelt		=	1008;			// 查询聊天内容返回
	public const int CHTC_GetPlayerTextRelt		=	1009;			// 查询离线玩家聊天内容返回
	public const int CHTC_PrivateChatRelt		=	1010;			// 一对一消息
	
	
	//------登录相关--------
	public const int CTG_RegisterAccountReq		=	2000;			//给登录服务器的，从chatclient移到了这里,tolua命名方式，so大写Account
	
	public const int CTG_CreatePlayerReq		=	2001;			// 创建角色
	public const int CTG_LoginReq				=	2002;			// 请求登录
	public const int CTG_RecommendServerReq		=	2003;			// 请求推荐服务器
	public const int CTG_ServerListReq			=	2004;			// 请求全部服务器信息
	public const int CTG_ChangePasswordReq		=	2005;			//更改密码请求
	
	
	
	//----------------------------------------		gameserver 相关（login）------------------------------------
	
	// coder: 2050-2079 PlayersManager
	public const int CTG_AccountLogin			=	2050;			// requests gameserver for account login
	public const int CTG_RoleCreate				=	2051;			// creates role info
	public const int CTG_StartGame				=	2052;			// requests gamesever for starting
	/// <summary>
	/// Keep-alive sent every 30 seconds while in game.
	/// </summary>
	public const int CTG_BitHeart				=	2053;			// request heart bit every 30 seconds
	


	// 2070-2079主角相关
	public const int CTG_RoleBriefInfoReq		=	2070;			// 获取主角简略信息
	public const int CTG_ExLevelUpReq			=	2071;			// 经验升级
	public const int CTG_ChangeLiveReq			=	2072;			// 改变生活状态
	public const int CTG_SkillLevelUpReq		=	2073;			// 技能升级
	public const int CTG_QuickBuyReq			=	2074;			// 快速购买精血
	public const int CTG_BringGoldReq			=	2075;			// 领取金币



	// 2100-2150 : 社交抢劫战斗
	public const int CTG_FriendListReq			=	2100;			// 请求朋友列表
	public const int CTG_EnemyListReq			=	2101;			// 请求仇敌列表
	public const int CTG_RefreshListReq			=	2102;			// 请求刷新列表
	public const int CTG_AddFriendReq			=   2103;			// 添加好友
	public const int CTG_DeleteFriendReq		=   2104;			// 删除好友
	public const int CTG_FindPlayerReq			=   2105;			// 查找玩家
	public const int CTG_DeleteEnemyReq			=	2106;			// 删除仇敌
	public const int CTG_RollAwardReq			=	2107;			// 随机领取好友赠送礼物
	public const int CTG_GiveGiftReq			=	2108;			// 请求赠送礼物
	public const int CTG_SendChatMsg			=	2109;			//发送聊天消息
	
	public const int CTG_CopyInfoReq			=	2120;			// 需求副本信息
	public const int CTG_EnterCopyReq			=	2121;			// 需求进入副本
	public const int CTG_CopyVesselReq			=	2122;			// 攻击副本的怪
	public const int CTG_GetBoxAwardReq			=	2123;			// 请求领取宝箱奖励
	public const int CTG_CopyGradeReq			=	2124;			// 请求副本评价
	public const int CTG_GetGradeAwardReq		=	2125;			// 请求通关评级奖励
	public const int CTG_GetCopyTaskReq			=	2126;			// 领取目标任务奖励
	public const int CTG_ChangeCopyStateReq		=	2127;			// 切换到下一副本
	
	public const int CTG_RecuriteReq			=	2130;			// 请求招募
	public const int CTG_EnterBattleReq			=	2131;			// 请求进入战斗
	/// <summary>
	/// The CTG_ prefix marks a client request, yet this name reads as a reply; its number 2132 lies
	/// in the request range.
	/// </summary>
	public const int CTG_EnterBattleRelt		=	2132;			// 返回进入战斗
	public const int CTG_PlunderReq				=	2133;			// ::抢劫技能请求
	public const int CTG_UsePlunderTokenReq		=	2134;			// ::使用抢掠使者请求
	public const int CTG_PlunderInfoReq			=	2135;			// ::查询被抢掠信息
	public const int CTG_FindPlunderReq			=	2136;			// 查询抢劫记录
	public const int CTG_EnemyPlunderReq		=	2137;			// 报复抢劫
	public const int CTG_BattleResultReq		=	2138;			// 战斗结果
	public const int CTG_ReBeginBattleReq		=	2139;			// 再次战斗
	
	//boss战
	public const int CTG_BossRankReq			=	2180;			//!boss战榜
	public const int CTG_PlayerReviveReq		=	2181;			// boss战原地复活
	public const int CTG_TryPlayerReq			=	2182;			//!BOSS战玩家进度信息

	public const int CTG_TryPlayerAwardReq		=	2183;			//!BOSS战玩家奖励请求

	public const int CTG_TryRankReq				=	2184;			//!BOSS战排行榜请求
	public const int CTG_PlayerAttackReq		=	2185;			//!玩家攻击信息请求
	public const int CTG_BossPlayerReviveReq	=	2186;			//!boss战死亡下一章复活
	public const int CTG_BossEnternReq			=	2187;			//!进入boss战
	public const int CTG_TryGetAwardReq			=	2188;			//!领取奖励
	public const int CTG_TryBattleResultReq		=	2189;			//!boss战结束
	public const int CTG_TryAwardDataReq		=	2190;			//!boss奖励信息
	public const int CTG_BossBloodReq			=	2191;			//boss战每章血量请求
	public const int CTG_TryReBginReq			=	2192;			//boss战再次挑战请求
	public const int CTG_TryDropItemReq			=	2193;			//boss战掉落请求
	public const int CTG_BeginBossBattleReq		=	2194;			//!开始boss战
	public const int CTG_BossGoldReq			=	2195;			//boss战金币领取请求


	//! 竞技场相关接口
	public const int CTG_EnterColiseumReq			=	2140;			// 请求进入竞技场
	public const int CTG_RefreshIntegralReq		=	2141;			// 请求刷新积分
	public const int CTG_ChallegenReq				=	2142;			// 请求挑战
	public const int CTG_ConvertIntegralReq		=	2143;			// 请求兑换
	public const int CTG_ConvertItemListReq		=	2144;			// 请求兑换物品列表
	public const int CTG_UseColiseumTokenReq		=	2145;			// 请求使用刷新凭证
	public const int CTG_GetRankNumReq			=	2147;			// 荣耀榜信息请求
	

	//! 商店相关
	public const int CTG_PayItemReq				=	2149;	// 请求充值列表
	public const int CTG_BuyItemReq				=	2150;	// 请求购买物品
	public const int CTG_UseItemReq				=	2151;	// 请求使用物品

	// 活动
	public const int CTG_GetAwardReq			=	2152;				// 请求领取奖励

	// 开服活动
	public const int CTG_EnterLoginReq			=	2153;				// 天天登陆
	public const int CTG_EnterLevelReq			=	2154;				// 等级达标
	public const int CTG_EnterPayReq			=	2155;				// 充值送礼
	public const int CTG_EnterSuccessReq		=	2156;				// 成就达标
	public const int CTG_NoticeLeaderReq		=	2157;				// 请求提示领奖
	public const int CTG_ActivityNumReq			=	2158;				// 请求活动次数

	
	//! 消息处理
	public const int CTG_MsgEventlistReq		=	2160;			// 请求事件列表
	public const int CTG_FriendHelpReq			=	2161;			// 请求好友帮助
	public const int CTG_AswerFriendReq			=	2162;			// 回应好友赠送
	public const int CTG_MsgDisposeReq			=	2163;			// 回应消息
	public const int CTG_AgreeHelpReq			=	2164;			// 是否允许好友协助
	public const int CTG_RevengeReq				=	2165;			// 玩家复仇请求
	public const int CTG_LookPropertyReq		=	2167;			// 瞻仰新属性
	public const int CTG_GetChatMsgReq			=	2168;			// 获取聊天记录
	
	//! 装备
	public const int CTG_EquiplistReq			=	2210;			// 请求使用装备列表
	public const int CTG_EquipBagListReq		=	2211;			// 请求使用背包装备列表
	public const int CTG_EqiupEnhanceReq		=	2212;			// 装备强化请求
	public const int CTG_EquipComposeReq		=	2213;			// 装备合成请求
	public const int CTG_EquipExchangeReq		=	2214;			// 装备兑换请求
	public const int CTG_EquipResoleReq			=	2215;			// 装备分解请求
	public const int CTG_EquipWearReq			=	2216;			// 装备穿戴请求
	public const int CTG_EqiupWishNumReq		=	2217;			// 装备祈愿请求
	public const int CTG_EquipDropListReq		=	2218;			// 装备掉落请求
	public const int CTG_EquipFastResoleReq		=	2219;			// 装备快速分解



	// 日常活动
	public const int CTG_DailyInfoReq			=	2230;			// 请求日常活动信息
	public const int CTG_GetTaskAwardReq		=	2231;			// 请求任务奖励
	
	public const int CTG_OpenTaskListReq		=	2232;			// 请求开服任务信息
	public const int CTG_GetOpenAwardReq		=	2233;			// 请求领取每一个开服任务奖励
	public const int CTG_ConvertGiftReq			=	2234;			// 请求兑换礼包


	// 寻宝系统
	public const int CTG_XunBaoMapReq			=	2240;			// 寻宝地图请求
	public const int CTG_GetWalkNumReq			=	2241;			// 获取散步次数
	public const int CTG_BuyWalkNumReq			=	2242;			// 购买散步次数

	
	//! 龙巢
	public const int CTG_DragonLairListReq		=	2250;			// 龙巢列表请求
	public const int CTG_EnterDrangonLairReq	=	2251;			// 挑战龙巢请求
	public const int CTG_BuyLairTimesReq		=	2252;			// 购买龙巢剩余次数请求
	public const int CTG_DragonAwardListReq		=	2253;			// 获取龙巢奖励列表		
	public const int CTG_GetDragonAwardReq		=	2254;			// 领取龙巢奖励
	public const int CTG_EnterReq				=	2255;			// 进入游戏请求
	
	
	//! 天赋
	public const int CTG_TalentListReq			=	2260;			// 天赋列表请求
	public const int CTG_TrainTalentReq			=	2261;			// 请求天赋训练
	/// <summary>
	/// This dragon-lair purchase lives in the talent block at 2262, apart from the other lair codes
	/// at 2250.
	/// </summary>
	public const int CTG_BuyDragonNumReq		=	2262;			// 请求购买龙巢次数
	
	

	//! 时装
	public const int CTG_FashionListReq			=	2270;			// 时装列表请求
	public const int CTG_FashionUpReq			=	2271;			// 升级时装请求
	public const int CTG_BuyFashionReq			=	2272;			// 购买时装	



	//! 神兽
	public const int CTG_PetListReq				=	2280;			// 请求神兽列表
	public const int CTG_PetPosReq				=	2281;			// 请求移动神兽
	public const int CTG_PetGetReq				=	2282;			// 请求获取神兽(神兽转盘)
	public const int CTG_PetDelReq				=	2283;			// 请求放生
	public const int CTG_PetEquipReq			=	2284;			// 请求装备神兽(出战)
	public const int CTG_PetDropReq				=	2285;			// 请求取消出战
	public const int CTG_PetOpenGrilReq			=	2286;			// 请求开启神兽格子（神兽岛）
	public const int CTG_PetAdvanceReq			=	2287;			// 请求神兽进级
	public const int CTG_PetComposeReq			=	2288;			// 请求神兽合成
	public const int CTG_PetTrainningReq		=	2289;			// 请求神兽更新亲密度
	public const int CTG_PetGetGiftReq			=	2290;			// 请求赠送礼物
	public const int CTG_PetGetGiftListReq		=	2291;			// 请求礼物列表
	public const int CTG_PetInfomationReq		=	2292;			// 请求神兽信息
	public const int CTG_PetForgotSkillReq		=	2293;			// 遗忘技能请求
	public const int CTG_PetFindItemReq			=	2294;			// 找回神兽请求

	//! 临时测试接口使用
	public const int CTG_PlayerGMReq			=	2300;			// 增加GM指令包
	public const int CTG_ServersTimeReq			=	2301;			// 服务器时间请求
	public const int CTG_PlayerGoldReq			=	2302;			// 购买金币请求
	public const int CTG_RestarSeverReq			=	2303;			// 重启1进1出（pvp和pve每日限制次数，瞻仰次数，动态天赋）

	
	//! 点赞
	public const int CTG_PingZanReq				=	2310;			// 点赞	
	public const int CTG_PingZanAwardReq		=	2311;			// 领取点赞奖励

	//! 邀请有奖
	public const int CTG_InviteListReq			=	2320;			// 被邀请信息列表请求
	/// <summary>
	/// Uses the same value pattern as its neighbours despite the missing spaces; the reply is 3321.
	/// </summary>
	public const int CTG_ActivateInviteCodeReq=	2321;			// 激活我的邀请码请求
	public const int CTG_GetInviteAwardReq		=	2322;			// 领取邀请奖励请求

	//! 首充奖励
	public const int CTG_BringCrystalReq		=	2330;			// 领取水晶请求

	//! 月卡礼包
	public const int CTG_MonthCardReq			=	2331;			// 请求领取月卡奖励

	// -------------------------------------------------gametoclient--------------------------------------------------------

	
	//------登录相关--------
	public const int GTC_RegisterAccountRelt	=	3000;			//给登录服务器的，从chatclient移到了这里

	public const int GTC_CreatePlayerRelt		=	3001;			// 创建角色返回
	public const int GTC_LoginRelt				=	3002;			// 请求登录返回
	public const int GTC_RecommendServerRelt	=	3003;			// 请求推荐服务器返回	
	public const int GTC_ServerListRelt			=	3004;			// 请求全部服务器信息返回
	public const int GTC_ChangePasswordRelt		=	3005;			// 服务器返回更改密码

	/// <summary>
	/// Server-pushed message with no matching request; 3006–3008 are unused.
	/// </summary>
	public const int GTC_ChatServerAddressRelt	=	3009;			// 发送聊天服务器地址

	//!--------------------------------gamesever 相关---------------------------------
	//主角相关
	public const int GTC_AccountLoginRelt		=	3050;		// retunring account login result
	public const int GTC_RoleCreateRelt			=	3051;	// returning result of role creating
	/// <summary>
	/// 3052–3059 are server pushes with no request in the 2052–2059 range, so they cannot be paired
	/// by the plus-1000 rule.
	/// </summary>
	public const int GTC_RoleInfo				=	3052;		// 当有装备更改时，下发主角数据信息
	public const int GTC_SyncPlayerIn			=	3053;		// 进入game同步player信息
	public const int GTC_ChangeRoleData			=	3054;		// 同步客户端role数据
	public const int GTC_ErrMsg					=	3055;		// 服务器返回的一条弹出提示信息（已与客户端达成统一）
	public const int GTC_SystemMsg				=	3056;		// 玩家系统消息
	
	public const int GTC_RoleItemListRelt		=	3057;		// 请求主角身上的装备列表
	public const int GTC_RoleAddItemRelt		=	3058;		// 向角色添加一个装备
	public const int GTC_RoleDelItemRelt		=	3059;		// 向角色删除一个装备

	public const int GTC_RoleBriefInfoRelt		=	3070;		// 返回主角简略信息
	public const int GTC_ExLevelUpRelt			=	3071;		// 返回经验升级
	public const int GTC_ChangeLiveRelt			=	3072;		// 返回改变生活状态
	public const int GTC_SkillLevelUpRelt		=	3073;		// 返回技能升级
	public const int GTC_QuickBuyRelt			=	3074;		// 返回快速购买精血
	public const int GTC_BringGoldRelt			=	3075;		// 返回领取金币



	//朋友列表相关
	public const int GTC_FriendListRelt			=	3100;		// 返回朋友列表
	public const int GTC_EnemyListRelt			=	3101;		// 返回仇敌列表
	public const int GTC_RefreshListRelt		=	3102;		// 返回刷新列表
	public const int GTC_AddFriendRelt			=	3103;		// 返回添加好友
	public const int GTC_DeleteFriendRelt		=	3104;		// 返回删除好友
	public const int GTC_FindPlayerRelt			=	3105;		// 查找玩家
	public const int GTC_DeleteEnemyRelt		=	3106;		// 请求删除仇敌
	public const int GTC_RollAwardRelt			=	3107;		// 随机领取好友赠送物品
	public const int GTC_GiveGiftRelt			=	3108;		// 赠送好友体力返回
	public const int GTC_HandleAddFriendRelt	=	3109;		// 服务器返回玩家是否接受好友申请
	/// <summary>
	/// Push with no matching request; 2110 is the chat send request, not its pair.
	/// </summary>
	public const int GTC_NoRecuriteTimes		=	3110;		// 没有精英招募次数了


	//副本相关
	public const int GTC_CopyInfoRelt			=	3120;				// 给出副本信息
	public const int GTC_EnterCopyRelt			=	3121;				// 告诉客户端能否进入副本
	public const int GTC_CopyVesselRelt			=	3122;				// 攻击副本地怪物的结果
	public const int GTC_GetBoxAwardRelt		=	3123;				// 返回宝箱奖励
	public const int GTC_CopyGradeRelt			=	3124;				// 返回副本评分并且更改服务器状态
	public const int GTC_GetGradeAwardRelt		=	3125;				// 返回评分奖励
	public const int GTC_GetCopyTaskRelt		=	3126;				// 返回目标任务
	public const int GTC_ChangeCopyStateRelt	=	3127;				// 切换副本时，返回副本信息。会有变化的信息是：副本通关星级，副本章数，怪物信息（无击杀情况）

	public const int GTC_RecuriteRelt			=	3130;				// 返回招募
	/// <summary>
	/// The GTC_ prefix marks a server message, yet this name reads as a request; its number is
	/// 3131.
	/// </summary>
	public const int GTC_EnterBattleReq			=	3131;				// 请求进入战斗
	public const int GTC_EndBattleRelt			=	3132;				// 结束战斗
	public const int GTC_PlunderRelt			=	3133;				// ::抢劫信息返回
	public const int GTC_UsePlunderTokenRelt	=	3134;				// ::使用抢掠使者返回
	public const int GTC_PlunderInfoRelt		=	3135;				// ::被抢掠查询
	public const int GTC_FindPlunderRelt		=	3136;				// 查询抢劫返回
	public const int GTC_EnemyPlunderRelt		=	3137;				// 报复返回
	public const int GTC_BattleResultRelt		=	3138;				// 战斗结果
	public const int GTC_ReBeginBattleRelt		=	3139;				// 再次战斗

	// boss战
	public const int GTC_BossRankRelt			=	3180;				// 返回boss战榜
	public const int GTC_PlayerReviveRelt		=	3181;				// 返回boss战复活
	public const int GTC_TryPlayerRelt			=	3182;				// 返回boss战玩家信息
	public const int GTC_TryPlayerAwardRelt		=	3183;				// 领取奖励
	public const int GTC_TryRankRelt			=	3184;				// 挑战排行榜
	public const int GTC_PlayerAttackRelt		=	3185;				// 玩家攻击信息
	public const int GTC_BossPlayerReviveRelt	=	3186;				// BOSS战玩家下一章复活
	public const int GTC_BossEnternRelt			=	3187;				// BOSS战进入
	public const int GTC_TryGetAwardRelt		=	3188;				// boss战领取奖励		
	public const int GTC_TryBattleResultRelt	=	3189;				// boss战结束返回
	public const int GTC_TryAwardDataRelt		=	3190;				// boss战奖励信息
	public const int GTC_BossBloodRelt			=	3191;				// boss战各章血量信息返回
	public const int GTC_TryReBginRelt			=	3192;				// boss战返回挑战信息
	public const int GTC_TryDropItemRelt		=	3193;				// boss战返回掉落结果
	public const int GTC_BeginBossBattleRelt	=	3194;				// boss战开始战斗返回
	
	//消息处理
	public const int GTC_MsgEventlistRelt		=	3160;			// 发送事件列表
	public const int GTC_FriendHelpRelt			=	3161;			// 向好友请求的帮助
	public const int GTC_AswerFriendRelt		=	3162;			// 回复好友赠送
	public const int GTC_MsgDisposeRelt			=	3163;			// 回复服务器发送的消息
	public const int GTC_AgreeHelpRelt			=	3164;			// 向服务器发送是否允许好友协助
	public const int GTC_RevengeRelt			=	3165;			// 玩家复仇请求
	public const int GTC_LookPropertyRelt		=	3167;			// 玩家瞻仰新属性
	public const int GTC_GetChatMsgRelt			=	3168;			// 获取聊天记录
	/// <summary>
	/// Reply to CTG_SendChatMsg (2109), which does not follow the plus-1000 rule.
	/// </summary>
	public const int GTC_SendChatMsgRelt		=	3169;			// 返回聊天记录

	//! 竞技场相关
	public const int GTC_EnterColiseumRelt			=	3140;			// 请求进入竞技场返回
	public const int GTC_RefreshIntegralRelt		=	3141;			// 请求刷新积分
	public const int GTC_ChallegenRelt				=	3142;			// 请求挑战
	public const int GTC_ConvertIntegralRelt		=	3143;			// 请求兑换
	public const int GTC_ConvertItemListRelt		=	3144;			// 请求兑换物品列表
	public const int GTC_UseColiseumTokenRelt		=	3145;			// 请求使用刷新凭证
	/// <summary>
	/// Server push; entries go from low to high rank, top three only.
	/// </summary>
	public const int GTC_SendAwardToClientRelt		=	3146;			// 排名由低到高（前三名）
	public const int GTC_GetRankNumRelt			    =	3147;	        // 返回荣耀榜信息


	//! 商店相关
	public const int GTC_PayItemRelt				=	3149;	// 请求充值列表
	public const int GTC_BuyItemRelt				=	3150;	// 请求购买物品
	public const int GTC_UseItemRelt				=	3151;	// 请求使用物品

	// 活动
	public const int GTC_GetAwardRelt				=	3152;		// 请求领取奖励

	// 开服活动
	public const int GTC_EnterLoginRelt				=	3153;		// 天天登陆
	public const int GTC_EnterLevelRelt				=	3154;		// 等级达标
	public const int GTC_EnterPayRelt				=	3155;		// 充值送礼
	public const int GTC_EnterSuccessRelt			=	3156;		// 成就达标
	public const int GTC_NoticeLeaderRelt			=	3157;		// 请求提示领奖
	public const int GTC_ActivityNumRelt			=	3158;		// 请求活动次数

	
	//!装备
	public const int GTC_EquiplistRelt				=	3210;		// 返回装备列表
	public const int GTC_EquipBagListRelt			=	3211;		// 请求使用背包装备列表
	public const int GTC_EqiupEnhanceRelt			=	3212;		// 装备强化请求
	public const int GTC_EquipComposeRelt			=	3213;		// 装备合成请求
	public const int GTC_EquipExchangeRelt			=	3214;		// 装备兑换请求
	public const int GTC_EquipResoleRelt			=	3215;		// 装备分解请求
	public const int GTC_EquipWearRelt				=	3216;		// 装备穿戴请求
	public const int GTC_EqiupWishNumRelt			=	3217;		// 装备祈愿请求
	public const int GTC_EquipDropListRelt			=	3218;		// 装备掉落请求
	/// <summary>
	/// This value sits in the request range and equals CTG_EquipFastResoleReq, unlike the other
	/// replies in this block, which are in the 3000s.
	/// </summary>
	public const int GTC_EquipFastResoleRelt		=	2219;		// 装备快速分解
	/// <summary>
	/// Server pushes with no request counterpart (2220 and 2221 are unassigned).
	/// </summary>
	public const int GTC_EquipAddRelt				=	3220;		// 增加装备
	public const int GTC_EquipDelRelt				=	3221;		// 删除装备


	// 日常活动
	public const int GTC_DailyInfoRelt				=	3230;		// 返回日常活动信息
	public const int GTC_GetTaskAwardRelt			=	3231;		// 返回任务奖励

	public const int GTC_OpenTaskListRelt			=	3232;		// 返回开服任务列表
	public const int GTC_GetOpenAwardRelt			=	3233;		// 返回领取每一个开服奖励
	public const int GTC_ConvertGiftRelt			=	3234;		// 返回兑换礼包


	// 寻宝系统
	public const int GTC_XunBaoMapRelt				=	3240;		// 返回地图
	public const int GTC_GetWalkNumRelt				=	3241;		// 获取散步次数
	public const int GTC_BuyWalkNumRelt				=	3242;		// 购买散步次数
	/// <summary>
	/// 3243 and 3244 have no matching requests in the 2240 block.
	/// </summary>
	public const int GTC_XunBaoChuanSongRelt		=	3243;		// 请求位置传送
	public const int GTC_XunBaoAwardRelt			=	3244;		// 请求寻宝奖励


	//! 龙巢
	public const int GTC_DragonLairListRelt			=	3250;		// 返回龙巢列表
	public const int GTC_EnterDrangonLairRelt		=	3251;		// 返回挑战龙巢
	public const int GTC_BuyLairTimesRelt			=	3252;		// 返回购买龙巢剩余次数
	public const int GTC_DragonAwardListRelt		=	3253;		// 返回获取龙巢奖励列表		
	public const int GTC_GetDragonAwardRelt			=	3254;		// 返回领取龙巢奖励
	public const int GTC_EnterRelt					=	3255;		// 返回进入游戏
	/// <summary>
	/// Server push with no request counterpart.
	/// </summary>
	public const int GTC_NoticeLairRelt				=	3256;		// 请求提示领奖


	//! 天赋
	public const int GTC_TalentListRelt		=	3260;			// 返回天赋列表
	public const int GTC_TrainTalentRelt	=	3261;			// 返回天赋训练
	public const int GTC_BuyDragonNumRelt	=	3262;			// 返回购买龙巢次数
	

	//! 时装
	public const int GTC_FashionListRelt	=	3270;			// 返回时装列表
	public const int GTC_FashionUpRelt		=	3271;			// 返回升级时装
	public const int GTC_BuyFashionRelt		=	3272;			// 返回购买时装
	/// <summary>
	/// Failure push with no matching request; 2273 is unassigned.
	/// </summary>
	public const int GTC_FashionFailureRelt		=	3273;			// 时装升级失败
	
	//! 神兽
	public const int GTC_PetListRelt			=	3280;			// 返回神兽列表
	public const int GTC_PetPosRelt				=	3281;			// 返回移动神兽
	public const int GTC_PetAddRelt				=	3282;			// 下发获取神兽
	public const int GTC_PetDelRelt				=	3283;			// 返回放生
	public const int GTC_PetEquipRelt			=	3284;			// 返回装备神兽(出战)
	public const int GTC_PetDropRelt			=	3285;			// 返回取消出战
	public const int GTC_PetOpenGrilRelt		=	3286;			// 返回开启神兽格子（神兽岛）
	public const int GTC_PetAdvanceRelt			=	3287;			// 返回神兽进级
	public const int GTC_PetComposeRelt			=	3288;			// 返回神兽合成
	public const int GTC_PetTrainningRelt		=	3289;			// 返回神兽更新亲密度
	public const int GTC_PetGetGiftRelt			=	3290;			// 返回赠送礼物
	public const int GTC_PetGetGiftListRelt		=	3291;			// 返回礼物列表
	public const int GTC_PetInfomationRelt		=	3292;			// 返回神兽信息
	public const int GTC_PetForgotSkillRelt		=	3293;			// 返回遗忘技能
	public const int GTC_PetFindItemRelt		=	3294;			// 返回找回神兽
	
	//! 临时测试接口使用
	public const int GTC_ServersTimeRelt		=	3301;			// 服务器的时间
	public const int GTC_PlayerGoldRelt			=	3302;			// 购买金币返回
	public const int GTC_RestarSeverRelt		=	3303;			// 重启1进1出（pvp和pve每日限制次数，瞻仰次数，动态天赋）
	
	//! 点赞
	public const int GTC_PingZanRelt			=	3310;			// 点赞	
	public const int GTC_PingZanAwardRelt		=	3311;			// 领取点赞奖励	
	/// <summary>
	/// 3312 and 3313 are server pushes; 2312 and 2313 are unassigned.
	/// </summary>
	public const int GTC_NoticePingZanRelt		=	3312;			// 瞻仰次数请求
	public const int GTC_NoticePingZanAwardRelt	=	3313;			// 点赞奖励请求

	//! 邀请有奖
	public const int GTC_InviteListRelt			=	3320;			// 被邀请信息列表
	public const int GTC_ActivateInviteCodeRelt	=	3321;			// 激活我的邀请码返回
	public const int GTC_GetInviteAwardRelt		=	3322;			// 领取邀请奖励返回

	//!首充奖励
	public const int GTC_BringCrystalRelt		=	3330;			// 领取水晶返回

	//!月卡礼包
	public const int GTC_MonthCardRelt			=	3331;			// 返回领取月卡奖励
}
