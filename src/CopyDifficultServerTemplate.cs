/// <summary>
/// 副本难度数据结构
/// </summary>
public class CopyDifficultServerTemplate
{
    /// <summary>
    /// 副本ID
    /// </summary>
    public uint copyID;

    /// <summary>
    /// 区域ID
    /// </summary>
    public uint groupID;

    /// <summary>
    /// 下组ID
    /// </summary>
    public uint nextGroupId;

    /// <summary>
    /// 需求等级
    /// </summary>
    public byte level;


    /// <summary>
    /// 下一关
    /// </summary>
    public uint next;


    /// <summary>
    /// 分配怪物
    /// </summary>
    public uint assignID;


    /// <summary>
    /// 宝箱ID
    /// </summary>
    public uint awadid;


    /// <summary>
    /// 通关经验
    /// </summary>
    public uint copyexp;


    /// <summary>
    /// 通关奖励金钱
    /// </summary>
    public uint copygold;


    /// <summary>
    /// 容器1怪物ID
    /// </summary>
    public uint vessel1;


    /// <summary>
    /// 容器2怪物ID
    /// </summary>
    public uint vessel2;


    /// <summary>
    /// 容器3怪物ID
    /// </summary>
    public uint vessel3;


    /// <summary>
    /// 容器4怪物ID
    /// </summary>
    public uint vessel4;


    /// <summary>
    /// 容器5怪物ID
    /// </summary>
    public uint vessel5;


    /// <summary>
    /// 容器6怪物ID
    /// </summary>
    public uint vessel6;


    /// <summary>
    /// 掉落BOSS个数
    /// </summary>
    public uint ballNum;


    /// <summary>
    /// 掉落怪物个数
    /// </summary>
    public uint NormalNum;


    /// <summary>
    /// 掉落怪物金钱
    /// </summary>
    public uint MonsterGold;




}
