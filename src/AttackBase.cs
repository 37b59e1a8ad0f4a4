using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 攻击基类
/// </summary>
[System.Serializable]
public class AttackBase
{

    #region 攻击主要参数
    /// <summary>
    /// An attack: timing, hit count and camera moves for one action, plus its effect queue.
    /// </summary>
    public int id;
    public string attackName;
    //攻击方式
    public AttackWays attackWays;
    //动画需播放次数
    public int needEventCount = 0;
    //开始前的延迟
    public float delayStart;
    //受击方开始的延迟
    public float delayHit;
    //重复受击间隔
    public float repeatHit;
    //受击次数
    public int hitNum;
    //镜头移动次数
    public int camMoveNum;
    //镜头移动间隔
    public float delayCameraMove;
    //移动速度
    public int moveSpeed = 1000;
    //后退速度
    public int backSpeed = 1000;
    //动画播放结束的延迟
    public float delayEndAttack;
    //特效队列
    public List<AttackEffectBase> effects = new List<AttackEffectBase>();
    #endregion

    #region 枚举
    /// <summary>
    /// 攻击方式
    /// </summary>
    public enum AttackWays
    {
        /// <summary>
        /// The enum order matters if these values are stored serialized as numbers.
        /// </summary>
        None,
        //受击方按时间
        Active,
        //受击方按特效起始
        Active_EffectMove,
        //攻击方按置顶时间走完再受击
        Move_Active,
        //攻击方移动时就受击
        MoveAndActive,
    }
    /// <summary>
    /// 攻击状态
    /// </summary>
    public enum HitState
    {
        None,
    }
    #endregion



}
