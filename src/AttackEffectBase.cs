using UnityEngine;

/// <summary>
/// 攻击特效基类
/// </summary>
[System.Serializable]
public class AttackEffectBase
{

    #region 特效主要属性
    //特效名
    public EffectName effectName;
    //特效位置
    public Transform effectPostion;
    //按什么开始
    public StartWays startWay;
    //延迟时间
    public float delayEffect;
    //动画事件个数
    public int eventNum;
    //是否移动
    public bool isMove;
    //目标位置
    public Transform targetPostion;
    //是否面向目标
    public bool isForwardTarget;
    //移动速度
    public int moveSpeed = 1000;


    #endregion

    #region 枚举
    /// <summary>
    /// 特效名称
    /// </summary>
    public enum EffectName
    {
        /// <summary>
        /// Fields of this type serialize as numbers, so adding entries anywhere but the end would
        /// change saved values.
        /// </summary>
        None,
        Pre,
        Atk,
        Hit,
    }
    /// <summary>
    /// 播放特效方式
    /// </summary>
    public enum StartWays
    {
        /// <summary>
        /// Time waits for delayEffect, and Event waits for eventNum animation events.
        /// </summary>
        None,
        Time,
        Event,
    }
    #endregion
}
