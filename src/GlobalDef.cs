/// <summary>
/// Holds compile-time integer constants shared across the program. They are capacity limits for
/// lists, strings and counters, plus ordinal codes for races, attributes, role-table columns,
/// connection states, error-message prefixes and quality tiers. Because each value is `const`, C#
/// copies it into every caller at compile time, so changing one needs a rebuild of every assembly
/// that uses it. Several limits also serve as fixed string widths in the message structs. Examples
/// are `MAX_USER_NAME`, `MAX_ROLE_NAME` and `MAX_CHAT_LEN`. The reading and writing side of such a
/// message must use the same value.
/// </summary>
public class GlobalDef
{
	// 副本相关
	public const int MAX_COPY_COUNT = 200;			//玩家可参加副本最大次数
	public const int MAX_BOX_COUNT = 50;			//玩家每章宝箱最大数量

	//通用导表数据
	public const int MAX_MESSAGE_COUNT = 30;			//读取文件的时候最大读取的条目数
	public const int MAX_PAR_COUNT = 6;					//读取文件的时候参数的个数，读取文件的是一个常用的二位string数组
	public const int MAX_EVENT_NAME_LENGTH = 64;		// 事件名称的最大长度


	public const int MAX_SERVER_COUNT = 100;		//服务器列表数量

	public const int MAX_ACC_NAME = 30;				//账号名字
	public const int MAX_ACC_PWD = 30;				//账号密码

	/// <summary>
	/// `ServerInfo` also uses `MAX_USER_NAME` (48) as the width of the server name it reads and
	/// writes, so changing this limit changes that message layout as well.
	/// </summary>
	public const int MAX_USER_NAME = 48;			//玩家名字
	public const int MAX_USER_PWD = 48;				//玩家密码

	/// <summary>
	/// `SBossRankInfo` and `SBriefInfoToAdd` use `MAX_ROLE_NAME` (32) as the name width. In
	/// `SBriefInfoToAdd` the name comes before other fields, so changing it shifts where level,
	/// race, stage, attack and blood sit.
	/// </summary>
	public const int MAX_ROLE_NAME = 32;			//角色名字
	public const int MAX_ROLE_COUNT = 3;			//角色数量

	public const int MAX_MOOD_LEN = 36;				//玩家心情字数
	public const int MAX_CHECK_STR = 9;				//验证字符串长度

	/// <summary>
	/// `SChatText` uses `MAX_CHAT_LEN` as the content width on both read and write. Both calls take
	/// it from this one constant, so they stay matched when it changes.
	/// </summary>
	public const int MAX_CHAT_LEN = 100;			//最大聊天长度
	public const int MAX_CHAT_IP_ADDR = 90;			//最大的聊天IP地址长度

	public const int ERROR_MSG_SIZE = 1024;			//发给客户端的错误提示的字符串的最大长度
	public const int SYSTEM_MSG_SIZE	=	256;		// 系统消息字符串最大长度


	// 竞技场
	public const int MAX_COLISEUM_PLAYER_SIZE = 9;
    public const int MAX_PLUNDER_PLAYER_SIZE = 8;
	public const int MAX_ROLE_INFO = 16;
	public const int MAX_COLISEUM_NUM = 6;

	public const int MAX_COLISEUM_ITEM_NUM = 4;

	public const int MAX_ACTIVITY_DAY = 26;			//活动天数
	public const int MAX_LEVEL_NUM = 10;			//最大等级限制档次
	public const int MAX_PAY_NUM = 20;				//最大充值档次
	public const int MAX_SUCCESS_NUM = 100;				//成就



	public const int MAX_BATTLE_AWARD_NUM			=	3;

	public const int MAX_PACK_ITEM_NUM				=	50; // 最大的物品包里包含的物品数

	public const int MAX_BATTLE_RANK_NUM			=	10; // Boss战排行榜显示数目
	public const int MAX_MONSETER_NAME				=	64;
	public const int MAX_EQUIP_NUM			= 3;			//装备属性
	public const int MAX_BAG_NUM			=	200;		//背包行数


	// 充值相关
	public const int MAX_PAY_MONEY_NUM				= 10;		//配置有哪些充值档次
	public const int MAX_PAY_SERIAL_NUM				= 128;		//充值流水号

	//掉落
	public const int MAX_DROP_NUM					= 10;		//包含的掉落组数

	// 每日活动相关
	public const int MAX_DAILY_NUM					= 10;

	// 开服活动
	public const int MAX_OPEN_TASK_NUM				= 10;

	//寻宝
	public const int MAX_XUNBAO_NUM					= 26;
    
	//龙巢
	public const int MAX_DRAGON_SIZE			= 60;	//龙巢次数

	//神兽
	public const int MAX_PET_SIZE			= 30;	//神兽个数
	public const int MAX_TALENT_SIZE		=	8;	//天赋个数


	public const int MAX_FASHION_LIST_SIZE			=	10;		//时装个数

	public const int MAX_PET_GIFT_NUM			= 3; //神兽携带礼物个数

	public const int MAX_PET_ADVANCE_NUM			= 6; //神兽进级上限

	public const int MAX_PET_INFO_NUM = 25; //神兽图鉴数量

	public const int MAX_RANK_NUM_SIZE				=	10;	// 服务器返回的最大的客户端排名显示数量

	/// <summary>
	/// 168 equals 7 × 24, the number of hours in the Monday-to-Sunday window named in the comment.
	/// </summary>
	public const int MAX_SOCIAL_NUM				= 168;//周一零点至周日24为请求荣耀榜次数

	public const int MAX_TEXT_NUM = 50;			//聊天

	// 邀请有奖
	public const int MAX_INVITE_CODE_SIZE			=	15;
	public const int MAX_INVITE_AWARD_LIST_SIZE		=	4;



	/////////////////////////////////////

	public const int Race_None = 0;
	/// <summary>
	/// Race codes run without gaps from `Race_None` (0) to `Race_CiKe` (5). `Race_Max` is 6, one
	/// past the last code, so it works as an exclusive upper bound or as a count that includes
	/// `Race_None`.
	/// </summary>
	public const int Race_QiShi = 1;

	public const int Race_KuangZhanShi =2;

	public const int Race_GongJianShou =3;

	public const int Race_FaShi = 4;
	public const int Race_CiKe = 5;
	public const int Race_Max = 6;
	
	//---------------------------------------------------------------------//
	// 玩家属性
	//---------------------------------------------------------------------//
	public const int AT_STRENGTH		= 0;		//! 力量
	public const int AT_INTELLIGENCE	= 1;		//! 智力
	public const int AT_PHYSIQUE		= 2;		//! 体格
	public const int AT_BODYSHAPE		= 3;		//! 体型
	public const int AT_MAGICARMOR		= 4;		//! 魔抗
	public const int AT_LIFE			= 5;		//! 血量
	/// <summary>
	/// `AT_MAX` equals the number of attribute codes above (0 through 5), so it can size an array
	/// indexed by them. Adding an attribute means raising `AT_MAX` to keep that property.
	/// </summary>
	public const int AT_MAX				= 6;		//! 最大个数
	
	//---------------------------------------------------------------------//
	// 数据库字段的定义
	//---------------------------------------------------------------------//
	// Role表
	public const int RDCT_EXP				= 0;		//! 经验
	/// <summary>
	/// The `RDCT` values are explicit and cover 0 through 29 with no gaps. A new column code must
	/// take the next free number, 30, rather than reuse one already assigned.
	/// </summary>
	public const int RDCT_LEVEL				= 1;		//! 级别
	public const int RDCT_GOLD				= 2;		//! 金币
	public const int RDCT_CRYSTAL			= 3;		//! 水晶
	public const int RDCT_ATTACK			= 4;		//! 攻击力
	public const int RDCT_BLOOD				= 5;		//! 总血量
	public const int RDCT_MSG				= 6;		//! 心情信息
	public const int RDCT_STAGE				= 7;		//! 阶级
	public const int RDCT_RACE				= 8;		//! 种族
	public const int RDCT_SKILL1			= 9;		//! 技能1
	public const int RDCT_SKILL2			= 10;		//! 技能2
	public const int RDCT_SKILL3			= 11;		//! 技能3
	public const int RDCT_PROTECTCD			= 12;		//! 保护CD
	public const int RDCT_REMAINNUM			= 13;		//! 剩余次数
	public const int RDCT_PLUNDERNUM		= 14;		//! 抢劫次数
	public const int RDCT_BATTLENUM			= 15;		//! 对战次数
	public const int RDCT_COLISEUMNUM		= 16;		//! 竞技场次数
	public const int RDCT_RANKNUM			= 17;		//! 排行榜次数

	public const int RDCT_CHALLENGENUM		= 18;		//! 点击挑战次数
	public const int RDCT_GETGOLDTIME		= 19;		//! 领取金币时间
	public const int RDCT_SKILLLEVELNUM		= 20;		//! 技能等级提升次数

	public const int RDCT_PROTECTNUM		= 21;		//! 保护次数
	public const int RDCT_TRYNUM			= 22;		//! boss战次数


	public const int RDCT_ACTIVITYNUM		= 23;		// 婚礼活动次数

	public const int RDCT_COLISEUMINTEGRAL		= 24;		//! 竞技场积分

	public const int RDCT_SOCIALNUM		= 25;		//! 瞻仰荣耀榜次数

	public const int RDCT_STAGENUM		= 26;		//! 已领取进阶等待
	public const int RDCT_STATENUM		= 27;		//! 充值领取次数

	/// <summary>
	/// `RDCT_OTHERNUM` has no description but still occupies index 28, which keeps the sequence
	/// continuous between `RDCT_STATENUM` and `RDCT_CHATTIME`.
	/// </summary>
	public const int RDCT_OTHERNUM		= 28;

	public const int RDCT_CHATTIME		= 29;		//! 聊天次数
	
	// 错误返回消息
	public const int eConnectionState_OnLine			= 0;	//当前在线
	public const int eConnectionState_OffLine			= 1;	//当前离线
	
	
	// 弹出的统一提示对话框信息的前缀
	public const int eErrMsgType_NULL					= 0;	// 空
	public const int eErrMsgType_NeedBlood				= 1;	// 精血不足x, 前往xx
	public const int eErrMsgType_PackNoBlood			= 2;	// 合成失败，因为格子满（已自动返回相应数量的精血）
	public const int eErrMsgType_PetCompFail			= 3;	// 合成分解失败,操作物品XXX个变成精血
	public const int eErrMsgType_ItemNotExist			= 4;	// 物品不足, 前往xx
	public const int eErrMsgType_PetStarErr				= 5;	// 已经替换过最高阶神兽, 不能重复操作

	/// <summary>
	/// The prefix codes run from 0, which means no prefix, to 6. Unlike `Race_Max` or `AT_MAX`,
	/// this group has no closing count constant, so code bounding these values must use
	/// `eErrMsgType_PetRaceErr` or its own limit.
	/// </summary>
	public const int eErrMsgType_PetRaceErr				= 6;	// 阶级不匹配, 不能重复操作

	// 几个品质
	public const int RET_WHITE								= 1;
	public const int RET_GREEN								= 2;
	public const int RET_BLUE								= 3;
	public const int RET_PERPLE								= 4;
	public const int RET_GOLD								= 5;

	// 几个品质
	public const int EPQ_WHITE								= 1;
	/// <summary>
	/// `EPQ` uses the same numbers 1 to 5 as the `RET` group above and differs only in naming the
	/// top tier. Neither group defines 0, so a zero quality matches none of these names.
	/// </summary>
	public const int EPQ_GREEN								= 2;
	public const int EPQ_BLUE								= 3;
	public const int EPQ_PERPLE								= 4;
	public const int EPQ_ORANGE								= 5;

	
	//roleManager相关
	public const int MAX_FRIEND_COUNT = 50;
	public const int MAX_ENEMY_COUNT = 30;
	public const int MAX_STAGE = 12;
	public const int REFRESH_COUNT = 8;
	
	public const int ROLLNUM = 10;		//好友列表每次获取的最大数量
	public const int GIFTNUM = 10;		//邀请赠送列表每次获取的最大数量
}
