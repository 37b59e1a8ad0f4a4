using UnityEngine;

/// <summary>
/// A flat record of tuning values. The numbered fields mix uint, float and string, so code that
/// fills it must parse each field with the matching type.
/// </summary>
public class ParameterTemplate
{
    public uint ID;                     // 金币改名费用
    public uint Parameter1;             // 改名道具编号
    public uint Parameter2;             // 技能开启等级
    public uint Parameter3;             // 各技能点上限
    public uint Parameter4;             // 各技能全点所需金币
    public uint Parameter5;             // 重置技能所需钻石
    public uint Parameter6;             // 重置技能提供书的编号
    public uint Parameter7;             // 重置技能书为免费提供的等级
    public uint Parameter8;             // 皇家金库开启等级
    public uint Parameter9;             // 皇家金库开启金币
    /// <summary>
    /// From here the fields are floats, while the ones before are unsigned integers.
    /// </summary>
    public float Parameter10;           // 方向摇杆
    public float Parameter11;           // 简洁战斗界面
    public float Parameter12;           // 精简技能状态描述
    public float Parameter13;           // 新手指引
    public float Parameter14;           // 部分角色动作
    public float Parameter15;           // 打开英雄指引
    public float Parameter16;           // 空闲英雄指引
    public float Parameter17;           // 激活英雄指引
    public float Parameter18;           // 打开装备强化指引
    public float Parameter19;           // 打开商店指引
    public float Parameter20;           // 打开副本指引
    public float Parameter21;           // 打开技能指引
    public float Parameter22;           // 打开强化操作指引
    public float Parameter23;           // 全身强化提示
    public float Parameter24;           // 打开图鉴提示
    public float Parameter25;           // 打开养成提示
    /// <summary>
    /// Back to unsigned integers, so negative or fractional text does not fit these fields.
    /// </summary>
    public uint  Parameter26;           // 邮件内容变化
    public uint  Parameter27;           // 角色达到一定等级以后关闭指引
    public uint  Parameter28;           // 移除知晓自己技能死亡的buff
    public uint  Parameter29;           // 判断是否开启本地输出
    public uint  Parameter30;           // 选项版锁定时间
    /// <summary>
    /// Float fields again, for distances and HP percentages.
    /// </summary>
    public float Parameter31;           // 瞭望塔碰撞体与角色碰撞体间距离
    public float Parameter32;           // 有效基准HP血量最低百分比
    public float Parameter33;           // 有效基准最高HP血量百分比
    public uint  Parameter34;           // 技能死亡检测间隔周期
    public uint  Parameter35;           // 屏障值衰减时间
    public uint  Parameter36;           // 不屈状态被攻击等待时间
    public uint  Parameter37;           // 无敌时间
    public uint  Parameter38;           // 召唤NPC冷却
    public uint  Parameter39;           // 弱点攻击清除时间
    public uint  Parameter40;           // 所有弹道冷却
    public uint  Parameter41;           // 完整类净化冷却
    public uint  Parameter42;           // 部分净化冷却
    public uint  Parameter43;           // 自身治疗冷却
    public uint  Parameter44;           // 生命回复冷却
    public uint  Parameter45;           // HP区间分段治疗冷却
    public uint  Parameter46;           // 群体治疗冷却
    public uint  Parameter47;           // 可重复的暴击冷却
    public uint  Parameter48;           // 伤害倍率类加成冷却
    public uint  Parameter49;           // 限制BUFF的攻击间隔冷却
    public uint  Parameter50;           // 限制类冷却
    public uint  Parameter51;           // 驱散BUFF冷却
    public float Parameter52;           // 播放逻辑帧率持续时间内的技能特效
    public uint  Parameter53;           // 弱点攻击类冷却
    public uint  Parameter54;           // 指定区域释放BUFF冷却
    public uint  Parameter55;           // 转换类冷却
    public uint  Parameter56;           // 气龙涡轮旋转速度
    public uint  Parameter57;           // 瞭望塔释放范围内冷却
    public uint  Parameter58;           // 生面爆点释放范围内冷却
    public uint  Parameter59;           // 阿巴布台任务招募需要累计杀死怪物数量
    public uint  Parameter60;           // 连击数环绕层数
    public uint  Parameter61;           // HP界面亮紫色层数
    public uint  Parameter62;           // 气龙涡轮反震伤害类型
    public uint  Parameter63;           // 气龙涡轮弹道间隔数
    public uint  Parameter64;           // 气龙涡轮弹道调整标识
    public uint  Parameter65;           // 气龙涡轮回转标识
    public uint  Parameter66;           // 气龙弱点提示技能
    public uint  Parameter67;           // 气龙涡轮弱点攻击提示倍率
    public float Parameter68;           // 气龙涡轮弹道横向区域
    public float Parameter69;           // 气龙涡轮水滴横向最大偏移
    public float Parameter70;           // 机枪射击间隔
    public float Parameter71;           // 机枪弹道偏移置进来
    public float Parameter72;           // 加特林弹道偏移值
    public uint  Parameter73;           // 地图一层初始开启怪物
    public uint  Parameter74;           // 地图二层初始开启怪物
    public uint  Parameter75;           // 地图三层初始开启怪物
    public uint  Parameter76;           // 地图boss开启怪物
    /// <summary>
    /// These fields hold raw text rather than numbers; any splitting into values happens in the
    /// code that uses them.
    /// </summary>
    public string  Parameter77;			// 魔天战后环连击数
    public string  Parameter78;			// 魔天战后环战胜次数(战胜魔天次数)
    public string  Parameter79;			// 魔天战后环暴击次数
    public string  Parameter80;			// 魔天战后环触发不屈次数
    public string  Parameter81;			// 魔天战后环无伤数
    public string  Parameter82;			// 阿巴布台战后环连击数
    public string  Parameter83;			// 阿巴布台战后环战胜次数
    public string  Parameter84;			// 阿巴布台战后环暴击次数
    public string  Parameter85;			// 阿巴布台战后环触发不屈次数
    public string  Parameter86;			// 阿巴布台战后环无伤数
    public string  Parameter87;			// 气龙涡轮战后环连击数
    public string  Parameter88;			// 气龙涡轮战后环战胜次数
    public string  Parameter89;			// 气龙涡轮战后环暴击次数
    public string  Parameter90;			// 气龙涡轮战后环触发不屈次数
    public string  Parameter91;			// 气龙涡轮战后环无伤数
    /// <summary>
    /// Unsigned integers from here to the end.
    /// </summary>
    public uint Parameter92;			// 战斗准备时显示金闪(开启) (第一次开启)
    public uint Parameter93;			// 指引使用固定的时间(1开启)
    public uint Parameter94;			// 指引所使用的固定时间
    public uint Parameter95;			// 死亡阴影效果次数
    public uint Parameter96;			// 加载界面底部图片
    public uint Parameter97;			// 加载界面按钮图片
    public uint Parameter98;			// 战斗连击数字框
    public uint Parameter99;			// 连击剩余时间浅蓝
    public uint Parameter100;			// 连击剩余时间深蓝
    public uint Parameter101;			// 连击剩余时间紫色
    public uint Parameter102;			// 连击剩余时间压力

    public uint Parameter103;			// 战斗捡到装备字时间间隔
    public uint Parameter104;			// 战斗捡到装备字速率
    public uint Parameter105;			// 战斗捡到装备字数量
    public uint Parameter106;			// 战斗捡到装备后的上下浮动停留时间
    public uint Parameter107;			// 战斗捡到装备前的字的一号上浮持续时间
    public uint Parameter108;			// 战斗捡到装备后的字助跑时间
    public uint Parameter109;			// 战斗捡到装备后的字起飞加速度
    public uint Parameter110;			// 战斗捡到装备后的字飞行速度
    /// <summary>
    /// Has the same comment as the field after it; the two are separate fields.
    /// </summary>
    public uint Parameter111;			// 战斗捡到装备后的字二号左右浮动持续时间
    public uint Parameter112;			// 战斗捡到装备后的字二号左右浮动持续时间
    public uint Parameter113;			// 战斗捡到装备后的字飞行速度
    public uint Parameter114;			// 战斗捡到装备后字二号左右浮动左移幅度
    public uint Parameter115;			// 战斗捡到装备后字二号左右浮动右移幅度

    public uint Parameter116;			// 战斗捡到装备后字拿到第二次数量
    public uint Parameter117;			// 战斗捡到装备后字拿到第三次数量

    public uint Parameter118;			// 剩下敌人数量提示纯白持续时间
    public uint Parameter119;			// 剩下敌人数量过亮持续时间
    public uint Parameter120;			// 激活器效果是否有开合区分
};
