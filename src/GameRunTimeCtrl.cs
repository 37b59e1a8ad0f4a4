/*
 * Runs one battle screen. It spawns the player, an optional friend and up to two enemies from
 * prefab lists, then fills their HP and skill damage from player data, battle settings and skill
 * tables, and drives the HP bars and texts. A magic ball swings between two limits. Dropping it
 * spends gold and raises the rage of the chosen skill, and where it lands MsgBallChoose turns the
 * result into pooled damage, healing, gold or rage. StartBoxing, polled through InvokeRepeating,
 * hands pooled damage to the player's attack state, and role controllers report back through
 * AttackEndAndDelHP and DeathEndMessage, which choose the next enemy, round, win or loss. In Boss
 * mode, the network handlers registered in Start drive a countdown and a 3-second boss HP poll.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GameRunTimeCtrl : MonoBehaviour
{
    public GameObject blueBall;                     //蓝色球
    public GameObject purpleBall;                   //紫色球
    public GameObject redBall;                      //红色球
    /// <summary>
    /// Indexed by job or race minus one: job 1 uses roles[0]. The player, the friend and enemy
    /// players are all spawned from this list.
    /// </summary>
    public List<GameObject> roles = new List<GameObject>(); //角色种类

    public UIButton btnQuit;                        //退出按钮
    public UIButton btnSelfAct;                     //自动按钮
    public UIButton btnDownBall;                    //下落按钮
    public UIButton btnSkill1;                      //技能1按钮
    public UIButton btnSkill2;                      //技能2按钮
    public UIButton btnSkill3;                      //技能3按钮

    public Transform ballLeftPos;                   //球的左极限
    public Transform ballRightPos;                  //球的右极限
    public Transform ballPos;                       //球的生成点
    /// <summary>
    /// Units per second. MoveBallPos multiplies it by Time.deltaTime for each MoveTowards step.
    /// </summary>
    public int ballMoveSpeed;                       //球的移动速度

    public Transform rolePos1;                      //角色1的位置
    public Transform rolePos2;                      //角色2的位置
    public Transform enemyPos1;                     //敌人1的位置
    public Transform enemyPos2;                     //敌人2的位置

    /// <summary>
    /// SetEnemy1Prefab picks the entry whose name equals the monster's assetID as text.
    /// SetEnemy2Prefab always uses enemys[0].
    /// </summary>
    public List<GameObject> enemys = new List<GameObject>();//敌人列表(暂时)

    public RoleCtrl currentPlayer;                  //当前角色
    public RoleCtrl playerFriend;                   //角色的好友

    public RoleCtrl enemy1;                         //敌人1
    public RoleCtrl enemy2;                         //敌人2

    /// <summary>
    /// Set by AttackEndAndDelHP when either side reaches zero HP, and by Update once a revived
    /// player is idle. Update consumes it on a later frame by calling EndBoxing and clearing it.
    /// </summary>
    public bool isEndAttack;                        //是否完成了攻击   

    public TextMesh playerName;                     //角色名字
    public TextMesh goldNum;                         //金币数量

    /// <summary>
    /// SetEnemyMessageShow turns on only the entry at monster type minus one, or entry 0 for an
    /// enemy player.
    /// </summary>
    public List<GameObject> enemyType;              //敌人种族

    public TextMesh enemyName;                      //敌人名字

    /// <summary>
    /// Holds three effects per job: job n uses entries 3n-3 to 3n-1, so job 5 needs at least 15
    /// entries.
    /// </summary>
    public List<GameObject> skills;                 //角色技能
    public Transform skill1;                        //角色技能1的位置
    public Transform skill2;                        //角色技能2的位置
    public Transform skill3;                        //角色技能3的位置

    public TextMesh skill1Gold;                        //技能1需要的金币数
    public TextMesh skill2Gold;                        //技能2需要的金币数
    public TextMesh skill3Gold;                        //技能3需要的金币数

    public float[] stageNums;                       //每个阶段玩家吸收的魔法球总数量  
    public float[] skillNums;                       //每个技能的魔法球数量

    public TextMesh playerHPText;                   //玩家HP显示
    public TextMesh enemyHPText;                    //敌人HP显示

    /// <summary>
    /// Its material's _HueShift float gets the current/total HP fraction in ShowPlayerHP.
    /// </summary>
    public GameObject playerHPPic;                  //玩家血条图片
    public GameObject enemyHPPic;                   //敌人血条图片
    public GameObject round;                        //回合

    public List<GameObject> roundNumPic= new List<GameObject>();                   //第几回合显示
    public GameObject winPlane;                    //获胜的提示板
    public GameObject losePlane;                   //失败的提示板

    //初始化参数
    #region
    public MonsterTemplate monster1;                //怪物1

    public MonsterTemplate monster2;                //怪物2

    /// <summary>
    /// When monster1 is null, SaveEnemy1HPAndDPS and SetEnemyMessageShow read this player record
    /// instead.
    /// </summary>
    public SFriendInfo enemyRole1;                  //玩家1

    public SFriendInfo enemyRole2;                  //玩家2

    /// <summary>
    /// ShowRoundNum shows this value and then increments it, so after round n's banner it holds
    /// n+1. SetEnemy1Prefab and SetEnemy2Prefab read it to index the enemy list.
    /// </summary>
    public int roundNum = 1;                        //当前回合
    #endregion

    //统计数据
    #region
    public int totalUseGold;                        //本次花费的金币总数
    public int totalGetBoxGold;                     //本次得到魔法球的金币总数
    /// <summary>
    /// Counts only gold for HP actually removed: a hit bigger than the remaining enemy HP is
    /// counted as the remaining HP.
    /// </summary>
    public int totalHitEnemyGold;                   //打击敌人获得的金币总数
    #endregion

    //本轮打斗数据
    #region
    private int chooseSkill = 1;                    //当前选择的技能
    /// <summary>
    /// Flips when the ball holder's x reaches either limit, giving a back-and-forth swing.
    /// </summary>
    private bool isMoveToRight = true;              //魔法球是否向右移动

    /// <summary>
    /// Cleared when a side reaches zero HP. While false, the ball stops swinging, drops are ignored
    /// and EndBoxing does not re-arm StartBoxing.
    /// </summary>
    private bool canBallActive = true;              //可否进行触控处理魔法球

    /// <summary>
    /// Set in InitBoxing as level*5 times 1, 2 and 3.
    /// </summary>
    private int skill1GoldNum;                      //技能1需要的金币数量
    private int skill2GoldNum;                      //技能2需要的金币数量
    private int skill3GoldNum;                      //技能3需要的金币数量

    /// <summary>
    /// Null between a drop and the next StartBall. The drop handlers check it, so only one ball is
    /// released at a time.
    /// </summary>
    private GameObject currentBall;                 //当前魔法球
    private bool isSelfAct;                         //是否进行自动

    /// <summary>
    /// 0 means no pooled hit, so StartBoxing waits. 1 to 3 means a single colour hit, and 4 means a
    /// combo, when more than one attacking hit landed before StartBoxing fired.
    /// </summary>
    private int currentSkill;                       //当前攻击的技能
    /// <summary>
    /// Copy of currentSkill taken by StartBoxing just before currentSkill is reset to 0.
    /// </summary>
    private int boxingSkill;                        //向前端发送回合战斗的技能
    /// <summary>
    /// Highest colour (1 to 3) among pooled attack hits. StartBoxing passes it to the friend and
    /// enemies, then resets it to 0.
    /// </summary>
    private int otherSkill = 0;                    //主角和敌方使用的具体技能

    /// <summary>
    /// Entry 0 is shown on attack hits, 1 on heal hits, 2 on rage hits and 3 on gold hits and on
    /// damage landing on enemy1.
    /// </summary>
    public List<GameObject> effects;                //摧毁空间的特效

    public List<GameObject> skillBround;            //技能选中背景

    private int attactValue;                        //攻击量

    /// <summary>
    /// Target scale for enemy1 during the knife approach. Update compares it exactly, which works
    /// because MoveTowards lands exactly on its target.
    /// </summary>
    private Vector3 endScale=new Vector3(2.5f,2.5f,1);              //最终放大的倍数

    private int playerHP;
    private int friendHP;
    private int enemy1HP;
    private int enemy2HP;

    private int playerDPS;
    private int friendDPS;
    private int enemy1DPS;
    private int enemy2DPS;

    private int playerSkill1DPS;                    //角色技能1攻击量
    private int playerSkill2DPS;                    //角色技能2攻击量
    private int playerSkill3DPS;                    //角色技能3攻击量

    private int friendSkill1DPS;                    //好友技能1攻击量
    private int friendSkill2DPS;                    //好友技能2攻击量
    private int friendSkill3DPS;                    //好友技能3攻击量

    private int enemy1Skill1DPS;                    //敌人1技能1攻击量
    private int enemy1Skill2DPS;                    //敌人1技能2攻击量
    private int enemy1Skill3DPS;                    //敌人1技能3攻击量

    private int enemy2Skill1DPS;                    //敌人2技能1攻击量
    private int enemy2Skill2DPS;                    //敌人2技能2攻击量
    private int enemy2Skill3DPS;                    //敌人2技能3攻击量

    /// <summary>
    /// Player and friend HP are pooled into one bar, as are the two enemies: totals are set in
    /// SaveTotalHPAndDPS and the current values fall as attacks land.
    /// </summary>
    private int totalPlayerHP;
    private int totalEnemyHP;

    private int currentPlayerHP;
    private int currentEnemyHP;

    public GameObject delHPTextPlayer;              //玩家血量减少时的文字
    public GameObject delHPTextEnemy;               //敌人血量减少时的文字

    /// <summary>
    /// Damage pooled from ball hits until StartBoxing commits it. While it is nonzero, Update shows
    /// it in hitNum.
    /// </summary>
    private int currentPlayerAttackDelHP;           //玩家攻击时减少的血量
    /// <summary>
    /// delGoldNum and addGoldNum are this battle's running spend and gain. DelGold checks the
    /// player's gold plus gains minus spends against them.
    /// </summary>
    public int delGoldNum;                          //消费的金币数量

    public int addGoldNum;                          //获得的金币数量

    public GameObject addGoldText;                  //增加金币的文字

    public GameObject selfActText;                  //自动的文字

    public GameObject noSelfActText;                //非自动的文字

    public UI_UpLevel2 m_levelUpPre;                //升级界面

    private UI_UpLevel2 m_levelUp;                  //升级界面

    /// <summary>
    /// The monster's copygold. Each hit earns enemyGold*damage/totalEnemyHP, so removing all enemy
    /// HP yields about this much.
    /// </summary>
    private int enemyGold;                          //敌人挂的金币数量

    /// <summary>
    /// Damage committed by the latest StartBoxing, shown and reported to the server when the
    /// player's attack lands.
    /// </summary>
    private int flagDelHPEnemy;                     //标志敌人减少的血量

    /// <summary>
    /// Gold earned by the latest StartBoxing. AddGold skips its popup for this amount, and
    /// AttackEndAndDelHP shows it when the hit lands, then clears it.
    /// </summary>
    private int flagAddGold;                        //标志发送给敌人的

    /// <summary>
    /// In rage mode the ball stops moving and both drop paths call StartFire instead of dropping a
    /// ball.
    /// </summary>
    private bool isAnger;                           //是否进行愤怒

    public GameObject cannonLeft;                   //左边的炮台
    public GameObject cannonRight;                  //右边的炮台

    public GameObject barrelLeft;                   //左边炮台口
    public GameObject barrelRight;                  //右边炮台口

    /// <summary>
    /// Set by Resurgence. Update waits until the new player is idle before restarting actors and
    /// the ball.
    /// </summary>
    private bool isResurgence;                      //是否进行复活

    /// <summary>
    /// Mirrors of the three rage meters in PlayerDataCtrl, copied every frame by Update.
    /// </summary>
    public int skill1Anger;
    public int skill2Anger;
    public int skill3Anger;

    public GameObject bgBall;                       //背景球

    /// <summary>
    /// While true, Update moves enemy1 toward (0,0,-100) and grows it to endScale, then enables the
    /// knife once.
    /// </summary>
    public bool isStartKnife;                       //是否进行刀准备的动作

    public KnifeCtrl knifeCtrl;                     //刀的控制

    public GameObject blackPlane;//黑幕

    public GameObject dialogue;//对话

    public GameObject chooseEffect;//选择球特效

    public SoundsCtrl soundCtrl;//音乐

    public GameObject fireEffect;//大炮开始特效

    public NumCtrl addHPNum;    //+血特效

    /// <summary>
    /// Server time in seconds: SetTime splits differences with it into days, hours and minutes.
    /// </summary>
    private int serTime;//服务器时间

    public GameObject resurgencePlane;    //复活
    #endregion

    //boss参数
    #region
    public BossCtrl boss;

    /// <summary>
    /// Count of the player's hits on the boss, sent with each attack report and reset by
    /// Resurgence.
    /// </summary>
    private int hitBoss;

    #endregion

    //转职器参数
    #region
    public RefineCurrentCtrl refineCurrent;             //进行转职挑战时的统计界面

    public RefineEndCtrl refineEndCtrl;

    public BossShowTimeCtrl bossShowTimeCtrl;
    #endregion

    public SkillNameCtrl skillNameCtrl;                 //本次技能说明

    public OtherShowCtrl otherShow;                     //其他显示UI面板


    public NumCtrl hitNum;                              //打击伤害数值


    /// <summary>
    /// Set when the win dialogue ends or the player dies.
    /// </summary>
    public bool isEndBoxing;                            //是否结束打斗


    public UI_FightGuider m_fightGuiderPre;             //引导界面
    private UI_FightGuider m_fightGuider;               //引导界面

    /// <summary>
    /// Boss opening time on the same clock as serTime. SetBeginBossTime decrements it once a second
    /// to count down.
    /// </summary>
    private int bossStartTime;                          //创建boss的倒计时时间
    #region
    /// <summary>
    /// In Copy and Guider modes Start reads dialogue, so if it is not assigned, otherShow is asked
    /// to show the dialogue first.
    /// </summary>
    void Awake()
    {
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy ||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            if(dialogue==null)
                otherShow.ShowDialogue();
        }
    }


    /// <summary>
    /// A fight guide is created only on the first guide state of a Guider battle.
    /// </summary>
    void Start()
    {
        if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider )
        {
            m_fightGuider = Instantiate(m_fightGuiderPre) as UI_FightGuider;
            m_fightGuider.Init(0);
        }

        // Handlers are registered before Init and before the Boss request below, so the replies
        // are caught. OnDestroy unregisters the same four.
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ChangeRoleData>(CMsg_GTC_ChangeRoleDataCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_BossBloodRelt>(CMsg_GTC_BossBloodReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_BossEnternRelt>(CMsg_GTC_BossEnternReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ServersTimeRelt>(CMsg_GTC_ServersTimeReltCallBack);
        Init();



        // Boss mode hides the numeric enemy HP and starts a chain: the time request's reply sends
        // the boss entrance request, whose reply starts either the countdown or HP polling.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
        {
            enemyHPText.gameObject.SetActive(false);

            otherShow.ShowBossPlane();
            boss.StartTimeSet();
            boss.HideTime();

            CMsg_CTG_ServersTimeReq req = new CMsg_CTG_ServersTimeReq();

            NetworkMaster.Instance.SendMsg(req);
        }

        // Init has already run with round 1, so this only changes the banners shown later. For
        // example, roundNumEX 3 makes the first banner show round 4.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine && BoxingDataSeting.Instance.roundNumEX != 0)
            roundNum = BoxingDataSeting.Instance.roundNumEX+1;

        // The opening dialogue in these modes starts at text 1.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy ||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            dialogue.GetComponent<DialogueCtrl>().ShowText(1);
        }

    }

    public void StartBossGame()
    {
    }
    /// <summary>
    /// 获得服务器的时间并发送查询boss的开启时间请求
    /// </summary>
    void CMsg_GTC_ServersTimeReltCallBack(string peerId, CMsg_GTC_ServersTimeRelt message)
    {
        // The boss entrance request is sent only after the server time is stored, so SetTime has a
        // base for the countdown.
        serTime =(int) message.m_unServersTime;

        CMsg_CTG_BossEnternReq req = new CMsg_CTG_BossEnternReq();

        NetworkMaster.Instance.SendMsg(req);
    }
    /// <summary>
    /// 或得到boss是否开启以及时间
    /// </summary>
    public void CMsg_GTC_BossEnternReltCallBack(string peerId, CMsg_GTC_BossEnternRelt message)
    {
        // Result 1 means the boss is open: the start button shows at once.
        if (message.m_uResult == 1)//开启
        {
            boss.ShowStartButton();
            
            boss.HideGetStartTime();

            if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
            {       //boss战中获得boss血量和死亡信息
                
                    // Polls every 3 seconds. GetBossHP's flag keeps only one request outstanding.
                    InvokeRepeating("GetBossHP", 0, 3f);
            }
        }
        else//未开启
        {
            boss.ShowGetStartTime();

            boss.HideStartButton();

            // The boss stays hidden until SetBeginBossTime's countdown reaches zero.
            enemy1.gameObject.SetActive(false);

            InvokeRepeating("SetBeginBossTime", 0f, 1f);

            // Stored after scheduling. InvokeRepeating does not call synchronously, so the first
            // SetBeginBossTime call sees this value.
            bossStartTime = (int)message.m_unBeginTime;
        }
    }

    /// <summary>
    /// Formats the seconds from serTime to num as hh:mm:ss, clamped at zero and with whole days
    /// dropped. For example, 3725 gives 01:02:05 and 90000 gives 01:00:00.
    /// </summary>
    string SetTime(int num)
    {
        int time = num - serTime;
        if (time < 0)
            time = 0;

        short hours = Convert.ToInt16(time % 86400 / 3600);
        short minus = Convert.ToInt16(time % 86400 % 3600 / 60);
        short second = Convert.ToInt16((time % 86400 % 3600 % 60).ToString("D2"));

        String timeStr = hours.ToString("D2") + ":" + minus.ToString("D2") + ":" + second.ToString("D2");

        return timeStr;
    }
    /// <summary>
    /// 设置boss开启倒计时
    /// </summary>
    public void SetBeginBossTime()
    {
        // Each one-second call moves the start time one second closer to serTime. For example, a
        // start time two seconds past serTime reaches zero on the second call.
        bossStartTime--;

        boss.SetBeginBossTime(SetTime((int)bossStartTime));

        int time = (int)bossStartTime - serTime;
        if (time < 0)
            time = 0;
        // At zero, the start button and boss show, this countdown cancels itself, and Boss mode
        // starts the 3-second HP poll.
        if (time == 0)
        {
            boss.ShowStartButton();

            boss.HideGetStartTime();

            enemy1.gameObject.SetActive(true);

            if (IsInvoking("SetBeginBossTime"))
                CancelInvoke("SetBeginBossTime");

            if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
            {       //boss战中获得boss血量和死亡信息

                InvokeRepeating("GetBossHP", 0, 3f);
            }
        }
    }
    #region boss逻辑处理
    /// <summary>
    /// Sets up the ball, the same six button handlers, the boss panel and the player's prefab.
    /// Unlike Init, it does not spawn a friend or enemies, schedule StartBoxing or call InitBoxing.
    /// </summary>
    public void InitBoss()
    {
        SetSkillBround(1);
        StartBall();
        btnQuit.SetValueChangedDelegate(this.OnButtonQuitClick);
        btnSelfAct.SetValueChangedDelegate(this.OnButtonSelfActClick);
        btnDownBall.SetValueChangedDelegate(this.OnButtonBallDownClick);
        btnSkill1.SetValueChangedDelegate(this.OnSkill1Click);
        btnSkill2.SetValueChangedDelegate(this.OnSkill2Click);
        btnSkill3.SetValueChangedDelegate(this.OnSkill3Click);

        otherShow.ShowBossPlane();
        boss.StartTimeSet();

        playerName.text = PlayerDataCtrl.Instance.m_strName;//玩家名字
        goldNum.text = PlayerDataCtrl.Instance.m_unGold.ToString();//玩家持有金币

        SetPlayerPrefab();

    }
    /// <summary>
    /// 获取玩家的攻击力
    /// </summary>
    public void SetAttackLastNum(float num)
    {
        // Attack scaled by 1+num: attack 100 with num 0.5 gives 150. Skill damage set in
        // SavePlayerHPAndDPS is not recomputed here.
        playerDPS = (int)(PlayerDataCtrl.Instance.m_unAttack + PlayerDataCtrl.Instance.m_unAttack * num);
    }

    /// <summary>
    /// Cleared when a boss HP request is sent and set again by its reply, so the 3-second poll
    /// never stacks requests.
    /// </summary>
    bool isGetBossHP = true;
    /// <summary>
    /// 得到boss的血量
    /// </summary>
    public void GetBossHP()
    {
        // Sends a request only if the previous reply has arrived.
        if (isGetBossHP)
        {
            isGetBossHP = false;

            CMsg_CTG_BossBloodReq req = new CMsg_CTG_BossBloodReq();

            NetworkMaster.Instance.SendMsg(req);
        }
    }
    void CMsg_GTC_BossBloodReltCallBack(string peerId, CMsg_GTC_BossBloodRelt message)
    {
        isGetBossHP = true;

        // The popup shows the drop since the last known value. For example, 5000 known and 4200
        // reported shows 800. Before the first reply the known value comes from SaveTotalHPAndDPS.
        int delNum = currentEnemyHP - (int)message.m_sBossHP;

        if (delHPTextEnemy != null)
        {
            delHPTextEnemy.GetComponent<NumCtrl>().num = delNum.ToString();
            delHPTextEnemy.GetComponent<NumCtrl>().ShowText();
            delHPTextEnemy.animation.Play();
        }

        ShowBossHP(message.m_sBossHP);
        currentEnemyHP = (int)message.m_sBossHP;
        // At zero or below, the boss plays death and hides, polling stops and the boss panel shows
        // its end state.
        if (currentEnemyHP <= 0)
        {
            enemy1.animation.Play("Death");
            enemy1.gameObject.SetActive(false);
            if (IsInvoking("GetBossHP"))
                CancelInvoke("GetBossHP");
            boss.gameObject.SetActive(true);
            boss.EndBoss();
        }
    }

    private void CMsg_GTC_ChangeRoleDataCallBack(string peerId, CMsg_GTC_ChangeRoleData message)
    {
        // Change type 1 shows the level-up panel. It is created once, placed beside this object at
        // a fixed local position and reused for later changes.
        if (message.m_stRoleDataChange.m_eChangeType == 1)
        {
            if (m_levelUp == null)
            {
                m_levelUp = Instantiate(m_levelUpPre) as UI_UpLevel2;
                m_levelUp.transform.parent = transform.parent;
                m_levelUp.transform.localPosition = new Vector3(-250, 115, -650);
            }
            m_levelUp.SetData((int)message.m_stRoleDataChange.m_unValue);
        }
    }
    #endregion
    #region 打斗逻辑
    void Update()
    {
        // All ball, combat and rage-trigger work pauses while the round banner shows.
        if (!otherShow.isShowRoundText())
        {
            MoveBallPos();
            // Handled here rather than in AttackEndAndDelHP, so EndBoxing runs on a later frame.
            if (isEndAttack)
            {
                EndBoxing();
                isEndAttack = false;
            }


            //减少状态中
            if (!isAnger)
            {
                // Rage starts when the chosen skill's meter equals 100. Every increase in this
                // class clamps at 100, so the meter hits the value exactly.
                if (chooseSkill == 1)
                {
                    if (PlayerDataCtrl.Instance.skill1Anger == 100)
                        StartAnger();
                }
                else if (chooseSkill == 2)
                {
                    if (PlayerDataCtrl.Instance.skill2Anger == 100)
                        StartAnger();
                }
                else if (chooseSkill == 3)
                {
                    if (PlayerDataCtrl.Instance.skill3Anger == 100)
                        StartAnger();
                }
            }
        }
        // Copied outside the banner check, so the mirrors stay current even during banners.
        skill1Anger = PlayerDataCtrl.Instance.skill1Anger;
        skill2Anger = PlayerDataCtrl.Instance.skill2Anger;
        skill3Anger = PlayerDataCtrl.Instance.skill3Anger;

        // The enemy's animation is stopped while it flies toward the camera position.
        if (isStartKnife)
        {
            // Both position and scale must match exactly. MoveTowards ends exactly on its targets,
            // so this becomes true once both moves finish.
            if (enemy1.transform.position == -Vector3.forward * 100 && enemy1.transform.localScale == endScale)
            {
                // knifeOnce is cleared here and nothing in this class sets it back, so the knife
                // and black screen are enabled at most once per controller.
                if (knifeOnce)
                {
                    knifeOnce = false;
                    knifeCtrl.enabled = true;
                    blackPlane.SetActive(true);
                }
            }
            else
            {
                enemy1.animation.Stop();
                // Moves at 800 units and 6 scale units per second.
                enemy1.transform.position = Vector3.MoveTowards(enemy1.transform.position, -Vector3.forward * 100, Time.deltaTime * 800);
                enemy1.transform.localScale = Vector3.MoveTowards(enemy1.transform.localScale, endScale, Time.deltaTime * 6);
            }
        }
        // The revived player must reach idle before play resumes. isEndAttack then re-arms
        // StartBoxing through EndBoxing.
        if (isResurgence)
            if (currentPlayer.currentState == RoleCtrl.State.idel)
            {
                isResurgence = false;
                StartPeopleActive();
                StartBallActive();

                isEndAttack = true;
            }

        // The pooled damage is redrawn every frame until StartBoxing resets it to 0.
        if (currentPlayerAttackDelHP != 0)
        {
            if (!hitNum.gameObject.activeSelf)
                hitNum.gameObject.SetActive(true);
    
            hitNum.num = currentPlayerAttackDelHP.ToString();

            hitNum.ShowText();

            // With no enemy1, the pooled damage is dropped so the number hides on the next frame.
            if (enemy1 == null)
            {
                currentPlayerAttackDelHP = 0;
            }
        }
        else
        {
            hitNum.gameObject.SetActive(false);
        }
    }

    private bool knifeOnce = true;

    /// <summary>
    /// Cancels every Invoke timer before unregistering handlers, so no scheduled method runs on a
    /// destroyed controller.
    /// </summary>
    void OnDestroy()
    {
        Uninit();

        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ChangeRoleData>(CMsg_GTC_ChangeRoleDataCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_BossBloodRelt>(CMsg_GTC_BossBloodReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_BossEnternRelt>(CMsg_GTC_BossEnternReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ServersTimeRelt>(CMsg_GTC_ServersTimeReltCallBack);
    }

    /// <summary>
    /// 所有的打斗前初始化
    /// </summary>
    void Init()
    {
        // Highlights skill 1 and spawns its blue ball, matching chooseSkill's starting value.
        SetSkillBround(1);

        StartBall();

        btnQuit.SetValueChangedDelegate(OnButtonQuitClick);

        btnSelfAct.SetValueChangedDelegate(OnButtonSelfActClick);

        btnDownBall.SetValueChangedDelegate(OnButtonBallDownClick);

        btnSkill1.SetValueChangedDelegate(OnSkill1Click);

        btnSkill2.SetValueChangedDelegate(OnSkill2Click);

        btnSkill3.SetValueChangedDelegate(OnSkill3Click);

        // Polls after 1 second, then every 2. StartBoxing returns while no hit is pooled and
        // cancels itself after firing once.
        InvokeRepeating("StartBoxing", 1, 2f);  //开始打斗控制

        InitBoxing();                           //打斗初始化

    }
    /// <summary>
    /// 所有打斗前退出处理
    /// </summary>
    void Uninit()
    {
        // Cancels all Invoke timers on this behaviour, including the ball, boxing, round and boss
        // timers.
        if (IsInvoking())
            CancelInvoke();
    }
    #region 回合初始化相关处理
    /// <summary>
    /// 初始化此次打斗
    /// </summary>
    public void InitBoxing()
    {
        // Order matters: actors are spawned before SetAllPrefabMessage links their targets, and
        // SaveHPAndDPS reads monster1, which SetEnemy1Prefab fills.
        playerName.text = PlayerDataCtrl.Instance.m_strName;//玩家名字
        goldNum.text = PlayerDataCtrl.Instance.m_unGold.ToString();//玩家持有金币

        SetPlayerPrefab();      //初始化角色的预设
        SetFriendPrefab();      //初始化角色朋友的预设

        SetOneRoundEnemyPrefab();   //初始化本此战斗敌人预设

        SetAllPrefabMessage();      //设置生成人物的信息
        SetEnemyMessageShow();      //敌人的信息显示

        SaveHPAndDPS();             //初始化所有的攻防

        // Job n spawns skills[3n-3], skills[3n-2] and skills[3n-1] under the three skill slots,
        // offset by each prefab's local position. Jobs outside 1 to 5 spawn none.
        switch (PlayerDataCtrl.Instance.m_byJob)
        {
            case 1:
                GameObject skillEffect11 = Instantiate(skills[0], skill1.position+skills[0].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect11.transform.parent = skill1;
                GameObject skillEffect12 = Instantiate(skills[1], skill2.position + skills[1].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect12.transform.parent = skill2;
                GameObject skillEffect13 = Instantiate(skills[2], skill3.position + skills[2].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect13.transform.parent = skill3;
                break;
            case 2:
                GameObject skillEffect21 = Instantiate(skills[3], skill1.position + skills[3].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect21.transform.parent = skill1;
                GameObject skillEffect22 = Instantiate(skills[4], skill2.position + skills[4].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect22.transform.parent = skill2;
                GameObject skillEffect23 = Instantiate(skills[5], skill3.position + skills[5].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect23.transform.parent = skill3;
                break;
            case 3:
                GameObject skillEffect31 = Instantiate(skills[6], skill1.position + skills[6].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect31.transform.parent = skill1;
                GameObject skillEffect32 = Instantiate(skills[7], skill2.position + skills[7].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect32.transform.parent = skill2;
                GameObject skillEffect33 = Instantiate(skills[8], skill3.position + skills[8].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect33.transform.parent = skill3;
                break;
            case 4:
                GameObject skillEffect41 = Instantiate(skills[9], skill1.position + skills[9].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect41.transform.parent = skill1;
                GameObject skillEffect42 = Instantiate(skills[10], skill2.position + skills[10].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect42.transform.parent = skill2;
                GameObject skillEffect43 = Instantiate(skills[11], skill3.position + skills[11].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect43.transform.parent = skill3;
                break;
            case 5:
                GameObject skillEffect51 = Instantiate(skills[12], skill1.position + skills[12].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect51.transform.parent = skill1;
                GameObject skillEffect52 = Instantiate(skills[13], skill2.position + skills[13].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect52.transform.parent = skill2;
                GameObject skillEffect53 = Instantiate(skills[14], skill3.position + skills[14].transform.localPosition, Quaternion.identity) as GameObject;
                skillEffect53.transform.parent = skill3;
                break;
        }

        // Costs grow with level: level 4 gives 20, 40 and 60 gold per drop.
        skill1GoldNum = PlayerDataCtrl.Instance.m_unLevel * 5 * 1;
        skill2GoldNum = PlayerDataCtrl.Instance.m_unLevel * 5 * 2;
        skill3GoldNum = PlayerDataCtrl.Instance.m_unLevel * 5 * 3;

        skill1Gold.text = skill1GoldNum.ToString();
        skill2Gold.text = skill2GoldNum.ToString();
        skill3Gold.text = skill3GoldNum.ToString();

        // Boss mode shows no round banners, and the others get their first banner after 2 seconds.
        if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss)
        {
            InvokeRepeating("ShowRoundNum", 2, 2f);         //显示第几回合提示
        }
    }
    public void SetShowRound()
    {
        // Shows the round banner at once instead of after InitBoxing's 2-second delay.
        InvokeRepeating("ShowRoundNum", 0, 2f);         //显示第几回合提示
    }
    /// <summary>
    /// 重置当前打斗
    /// </summary>
    public void ReStartBoxing()
    {
        // Resets the round and the battle settings' enemy state, destroys every actor and runs
        // InitBoxing again. Pooled hits are cleared so StartBoxing does not fire for the old
        // fight.
        roundNum = 1;
        BoxingDataSeting.Instance.isCopyEndRound = false;
        BoxingDataSeting.Instance.GetEnemyIndex = 0;

        if (currentPlayer != null)
        {
            Destroy(currentPlayer.gameObject);
            currentPlayer = null;
        }

        if (playerFriend != null)
        {
            Destroy(playerFriend.gameObject);
            playerFriend = null;
        }

        if (enemy1 != null)
        {
            Destroy(enemy1.gameObject);
            enemy1 = null;
        }

        if (enemy2 != null)
        {
            Destroy(enemy2.gameObject);
            enemy2 = null;
        }

        currentSkill = 0;

        InitBoxing();
    }
    /// <summary>
    /// 设置转职挑战的敌人
    /// </summary>
    public void SetRefineEnemy()
    {
        // Respawns only the enemy side for a new Refine round. Refine always reads enemy entries 0
        // and 1, so the same list is reused with new random scaling.
        SetOneRoundEnemyPrefab();                   //初始化本此战斗敌人预设
        SetAllPrefabMessage();                      //设置生成人物的信息
        SetEnemyMessageShow();                      //敌人的信息显示
        SaveHPAndDPS();                             //初始化所有的攻防
        InvokeRepeating("ShowRoundNum", 2, 2f);         //显示第几回合提示
    }
    #endregion
    public void EndStartDialogue()
    {
        // Moves the first-time fight guide to step 1 after the opening dialogue.
        if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            m_fightGuider.Init(1);
        }

    }

    public void SetSkillBround(int num)
    {
        // Lights skillBround[num-1] and turns the others off. num 2 lights index 1, and a num
        // outside 1 to 3 turns all three off.
        for (int i = 0; i < 3; i++)
        {
            if (i == num - 1)
            {
                skillBround[i].SetActive(true);
            }
            else
            {
                skillBround[i].SetActive(false);
            }
        }
    }
    #region 设置场景参与人预设
    /// <summary>
    /// 设置玩家预设
    /// </summary>
    /// 
    public void SetPlayerPrefab()
    {
        // Picks the prefab by job minus one and spawns it at rolePos1, offset by the prefab's
        // local position. localScale is reset after parenting because assigning transform.parent
        // keeps world scale.
        GameObject player0 = roles[PlayerDataCtrl.Instance.m_byJob - 1];

        GameObject player1 = Instantiate(player0, rolePos1.position + player0.transform.localPosition, Quaternion.identity) as GameObject;
        player1.transform.parent = rolePos1;
        player1.transform.localScale = player0.transform.localScale;
        currentPlayer = player1.GetComponent<RoleCtrl>();
        currentPlayer.id = PlayerDataCtrl.Instance.m_byStage;
    }
    /// <summary>
    /// 设置玩家好友预设
    /// </summary>
    public void SetFriendPrefab()
    {
        // A friend role ID of 0 means no friend, and then playerFriend stays as it was.
        if (BoxingDataSeting.Instance.friendMessage.m_unRoleID != 0)
        {
            GameObject player0 = roles[BoxingDataSeting.Instance.friendMessage.m_unRace - 1];

            GameObject player1 = Instantiate(player0, rolePos2.position + player0.transform.localPosition, Quaternion.identity) as GameObject;
            player1.transform.parent = rolePos2;
            player1.transform.localScale = player0.transform.localScale;
            playerFriend = player1.GetComponent<RoleCtrl>();
            playerFriend.id = BoxingDataSeting.Instance.friendMessage.m_ubStage;
        }
    }
    /// <summary>
    /// 设置敌人1的预设
    /// </summary>
    public void SetEnemy1Prefab()
    {
        // Refine always uses entry 0. Other modes use entry roundNum*2-2: round 1 gives 0 and
        // round 2 gives 2.
        int num=0;
        if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Refine)
        {
            num = roundNum * 2 - 2;
        }

        // Past the end of the enemy list, enemy1 is not spawned. DeathEndMessage then treats the
        // missing enemy as a win.
        if (num >= BoxingDataSeting.Instance.enemys.Count)
            return;
        // A zero entry leaves this slot empty.
        if (BoxingDataSeting.Instance.enemys[num] != 0)
        {
            //怪物

            if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1, 0))
            {
                // When GetEnemyMessage fills monster1, the enemy is a monster. Every prefab in
                // enemys whose name matches its assetID is spawned, and enemy1 refers to the last
                // one.
                enemyGold = (int)monster1.copygold;
                foreach (var item in enemys)
                {
                    if (monster1.assetID.ToString() == item.name)
                    {
                        //配表找到此怪物
                        
                        GameObject enemy0 = Instantiate(item, enemyPos1.position + item.transform.localPosition, Quaternion.identity) as GameObject;
                        enemy0.transform.parent = enemyPos1;
                        enemy0.transform.localScale = item.transform.localScale;
                        enemy1 = enemy0.GetComponent<RoleCtrl>();
                    }
                }
            }
            else
            {
                //玩家
                GameObject player0 = roles[BoxingDataSeting.Instance.enemyRoleMessages.m_unRace - 1];

                // Otherwise the enemy is a player, built from the race prefab like the player and
                // friend.
                GameObject player1 = Instantiate(player0, enemyPos1.position + player0.transform.localPosition, Quaternion.identity) as GameObject;
                player1.transform.parent = enemyPos1;
                player1.transform.localScale = player0.transform.localScale;
                enemy1 = player1.GetComponent<RoleCtrl>();
                enemy1.id = BoxingDataSeting.Instance.enemyRoleMessages.m_ubStage;
            }
        }
    }
    /// <summary>
    /// 设置敌人2的预设
    /// </summary>
    public void SetEnemy2Prefab()
    {
        // Refine always uses entry 1. Other modes use entry roundNum*2-1: round 1 gives 1.
        int num=1;
        if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Refine)
        {
            num = roundNum * 2 - 1;
        }
        // Past the end of the enemy list no second enemy is made, as for enemy 1.
        if (num >= BoxingDataSeting.Instance.enemys.Count)
            return;
        if (BoxingDataSeting.Instance.enemys[num] != 0)
        {
            if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster2, 0))
            {
                GameObject enemy0 = Instantiate(enemys[0], enemyPos2.position + enemys[0].transform.localPosition, Quaternion.identity) as GameObject;
                enemy0.transform.parent = enemyPos2;
                enemy0.transform.localScale = enemys[0].transform.localScale;
                enemy2 = enemy0.GetComponent<RoleCtrl>();
            }
        }
    }

    /// <summary>
    /// 设置单个回合敌方的信息
    /// </summary>
    public void SetOneRoundEnemyPrefab()
    {
        // Enemy 1 is spawned before enemy 2.
        SetEnemy1Prefab();

        SetEnemy2Prefab();
    }
    #endregion
    #region 设置场景中参与者的预设的信息
    /// <summary>
    /// 设置玩家预设信息
    /// </summary>
    public void SetPlayerPrefabMessage()
    {
        // Links the player to enemy1's AttackPos child. The next attacker is the friend when
        // present, otherwise enemy1, forming the turn chain Role1, Role2, Enimy1, Enimy2, None.
        if (currentPlayer != null)
        {
            currentPlayer.gameRunTimeCtrl = this;
            currentPlayer.entityID = EntityID.Role1;

            if (playerFriend != null)
            {
                currentPlayer.nextAttackID = EntityID.Role2;
            }
            else
            {
                currentPlayer.nextAttackID = EntityID.Enimy1;
            }

            currentPlayer.attackPos = enemy1.transform.FindChild("AttackPos");
            currentPlayer.attackPeople = enemy1.gameObject;
        }
    }
    /// <summary>
    /// 设置玩家好友预设信息
    /// </summary>
    public void SetFriendPrefabMessage()
    {
        // The friend always passes the turn to enemy1 and strikes at enemy1's AttackPos.
        if (playerFriend != null)
        {
            playerFriend.gameRunTimeCtrl = this;
            playerFriend.entityID = EntityID.Role2;
            playerFriend.nextAttackID = EntityID.Enimy1;

            playerFriend.attackPos = enemy1.transform.FindChild("AttackPos");
            playerFriend.attackPeople = enemy1.gameObject;
        }
    }
    /// <summary>
    /// 设置敌人预设信息
    /// </summary>
    public void SetEnemy1PrefabMessage()
    {
        // Enemy 1 passes the turn to enemy 2 if present, otherwise to None, and strikes at the
        // player's AttackPos.
        if (enemy1 != null)
        {
            enemy1.gameRunTimeCtrl = this;
            enemy1.entityID = EntityID.Enimy1;

            if (enemy2 != null)
            {
                enemy1.nextAttackID = EntityID.Enimy2;
            }
            else
            {
                enemy1.nextAttackID = EntityID.None;
            }
            enemy1.attackPos = currentPlayer.transform.FindChild("AttackPos");
            enemy1.attackPeople = currentPlayer.gameObject;
        }
    }

    /// <summary>
    /// Enemy 2 ends the turn chain and strikes at the player's AttackPos.
    /// </summary>
    public void SetEnemy2PrefabMessage()
    {
        if (enemy2 != null)
        {
            enemy2.gameRunTimeCtrl = this;
            enemy2.entityID = EntityID.Enimy2;
            enemy2.nextAttackID = EntityID.None;

            enemy2.attackPos = currentPlayer.transform.FindChild("AttackPos");
            enemy2.attackPeople = currentPlayer.gameObject;
        }
    }
    public void SetAllPrefabMessage()
    {
        // Every link reads both the player and enemy1, so nothing is linked until both exist.
        if (currentPlayer == null || enemy1 == null)
            return;
        SetPlayerPrefabMessage();
        SetFriendPrefabMessage();
        SetEnemy1PrefabMessage();
        SetEnemy2PrefabMessage();
    }
    #endregion
    #region 初始化人员生命DPS技能数值
    /// <summary>
    /// Each actor's stats are set first, then the pooled totals and bars.
    /// </summary>
    public void SaveHPAndDPS()
    {
        SavePlayerHPAndDPS();
        SaveFriendHPAndDPS();
        SaveEnemy1HPAndDPS();
        SaveEnemy2HPAndDPS();

        SaveTotalHPAndDPS();
    }
    /// <summary>
    /// 初始化玩家生命DPS，并初始化技能DPS
    /// </summary>
    public void SavePlayerHPAndDPS()
    {
        // Only a spawned player gets stats, and the skill values are also written onto its
        // RoleCtrl.
        if (currentPlayer != null)
        {
            //玩家HP
            if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
            {
                // Refine adds percentage bonuses in integer math: blood 1000 with addHPRefine 20
                // gives 1200.
                playerHP = PlayerDataCtrl.Instance.m_unBlood + PlayerDataCtrl.Instance.m_unBlood * BoxingDataSeting.Instance.addHPRefine / 100;
                playerDPS = PlayerDataCtrl.Instance.m_unAttack + PlayerDataCtrl.Instance.m_unAttack * BoxingDataSeting.Instance.addDPSRefine / 100;
            }
            else
            {
                playerHP = PlayerDataCtrl.Instance.m_unBlood;
                playerDPS = PlayerDataCtrl.Instance.m_unAttack;
            }



            //计算玩家技能DPS

            int skillNum1 = PlayerDataCtrl.Instance.m_byJob * 1000 + 100 + PlayerDataCtrl.Instance.m_unSkillOneLevel;
            // Skill ID is job*1000 + slot*100 + skill level. Job 2 with skill 1 at level 3 gives
            // 2103.
            SkillTemplate sMsg1 = DataManager.GetSkillData((uint)skillNum1);
            // Skill damage is rate*attack/100 + value, with the multiply done first. Rate 150,
            // attack 200 and value 30 give 330.
            playerSkill1DPS = (int)sMsg1.rate * (int)playerDPS / 100 + (int)sMsg1.value;
            currentPlayer.skill1DPS = playerSkill1DPS;

            int skillNum2 = PlayerDataCtrl.Instance.m_byJob * 1000 + 200 + PlayerDataCtrl.Instance.m_unSkillTwoLevel;
            SkillTemplate sMsg2 = DataManager.GetSkillData((uint)skillNum2);
            playerSkill2DPS = (int)sMsg2.rate * (int)playerDPS / 100 + (int)sMsg2.value;
            currentPlayer.skill2DPS = playerSkill2DPS;

            int skillNum3 = PlayerDataCtrl.Instance.m_byJob * 1000 + 300 + PlayerDataCtrl.Instance.m_unSkillThreeLevel;
            SkillTemplate sMsg3 = DataManager.GetSkillData((uint)skillNum3);
            playerSkill3DPS = (int)sMsg3.rate * (int)playerDPS / 100 + (int)sMsg3.value;
            currentPlayer.skill3DPS = playerSkill3DPS;
        }
    }
    /// <summary>
    /// 初始化朋友生命DPS，并初始化技能DPS
    /// </summary>
    public void SaveFriendHPAndDPS()
    {
        // Uses the same skill ID and damage formulas as the player, with race in place of job.
        if (playerFriend != null)
        {
            //朋友
            friendHP = (int)BoxingDataSeting.Instance.friendMessage.m_unBlood;
            // Friend stats come from the friend record without Refine bonuses.
            friendDPS = (int)BoxingDataSeting.Instance.friendMessage.m_unAttack;


            int skillNum1 = BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 100 + BoxingDataSeting.Instance.friendMessage.m_ubSkillOneLevel;
            SkillTemplate sMsg1 = DataManager.GetSkillData((uint)skillNum1);
            friendSkill1DPS = (int)sMsg1.rate * (int)friendDPS / 100 + (int)sMsg1.value;
            playerFriend.skill1DPS = friendSkill1DPS;

            int skillNum2 = BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 200 + BoxingDataSeting.Instance.friendMessage.m_ubSkillTwoLevel;
            SkillTemplate sMsg2 = DataManager.GetSkillData((uint)skillNum2);
            friendSkill2DPS = (int)sMsg2.rate * (int)friendDPS / 100 + (int)sMsg2.value;
            playerFriend.skill2DPS = friendSkill2DPS;

            int skillNum3 = BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 300 + BoxingDataSeting.Instance.friendMessage.m_ubSkillThreeLevel;
            SkillTemplate sMsg3 = DataManager.GetSkillData((uint)skillNum3);
            friendSkill3DPS = (int)sMsg3.rate * (int)friendDPS / 100 + (int)sMsg3.value;
            playerFriend.skill3DPS = friendSkill3DPS;
        }
    }
    /// <summary>
    /// 初始化敌方1生命DPS，并初始化技能DPS
    /// </summary>
    public void SaveEnemy1HPAndDPS()
    {
        // A monster takes its stats and skill IDs from monster1; otherwise the enemy is a player
        // and everything comes from enemyRole1.
        if (enemy1 != null)
        {
            if (monster1 != null)
            {
                // Refine scales a monster's stats randomly with the round. Random.Range with ints
                // excludes its max, so HP gets 0.8 plus 0.02 times 0 to roundNum-2.
                if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
                {
                    //怪物1
                    enemy1HP = (int)((UnityEngine.Random.Range(0, roundNum - 1) * 0.02f + 0.8f) * monster1.HP);
                    // Attack gets 0.8 plus 0.02 times 0 to roundNum-1: round 6 gives 0.80 to 0.90,
                    // and round 1 gives exactly 0.8.
                    enemy1DPS = (int)(((roundNum - 1 - UnityEngine.Random.Range(0, roundNum)) * 0.02f + 0.8f) * monster1.attack);

                }
                else
                {
                    // Outside Refine, a monster's stats are used unscaled.
                    enemy1HP = (int)monster1.HP;
                    enemy1DPS = (int)monster1.attack;
                }
                // Monster skills use the monster's own skill IDs with the same damage formula as
                // the player.
                SkillTemplate sMsg1 = DataManager.GetSkillData(monster1.skillID1);
                enemy1Skill1DPS = (int)sMsg1.rate * (int)enemy1DPS / 100 + (int)sMsg1.value;
                enemy1.skill1DPS = enemy1Skill1DPS;

                SkillTemplate sMsg2 = DataManager.GetSkillData(monster1.skillID2);
                enemy1Skill2DPS = (int)sMsg2.rate * (int)enemy1DPS / 100 + (int)sMsg2.value;
                enemy1.skill2DPS = enemy1Skill2DPS;

                SkillTemplate sMsg3 = DataManager.GetSkillData(monster1.skillID3);
                enemy1Skill3DPS = (int)sMsg3.rate * (int)enemy1DPS / 100 + (int)sMsg3.value;
                enemy1.skill3DPS = enemy1Skill3DPS;
            }
            else
            {
                //玩家1
                enemy1HP = (int)enemyRole1.m_unBlood;
                // An enemy player's skill IDs are built from race and skill levels like the
                // friend's.
                enemy1DPS = (int)enemyRole1.m_unAttack;

                int skillNum1 = enemyRole1.m_unRace * 1000 + 100 + enemyRole1.m_ubSkillOneLevel;
                SkillTemplate sMsg1 = DataManager.GetSkillData((uint)skillNum1);
                enemy1Skill1DPS = (int)sMsg1.rate * (int)enemy1DPS / 100 + (int)sMsg1.value;
                enemy1.skill1DPS = enemy1Skill1DPS;

                int skillNum2 = enemyRole1.m_unRace * 1000 + 200 + enemyRole1.m_ubSkillTwoLevel;
                SkillTemplate sMsg2 = DataManager.GetSkillData((uint)skillNum2);
                enemy1Skill2DPS = (int)sMsg2.rate * (int)enemy1DPS / 100 + (int)sMsg2.value;
                enemy1.skill2DPS = enemy1Skill2DPS;

                int skillNum3 = enemyRole1.m_unRace * 1000 + 300 + enemyRole1.m_ubSkillThreeLevel;
                SkillTemplate sMsg3 = DataManager.GetSkillData((uint)skillNum3);
                enemy1Skill3DPS = (int)sMsg3.rate * (int)enemy1DPS / 100 + (int)sMsg3.value;
                enemy1.skill3DPS = enemy1Skill3DPS;
            }
        }
    }
    /// <summary>
    /// 初始化敌方2生命DPS，并初始化技能DPS
    /// </summary>
    public void SaveEnemy2HPAndDPS()
    {
        // Mirrors SaveEnemy1HPAndDPS for monster2 or enemyRole2, but without Refine scaling.
        if (enemy2 != null)
        {
            if (monster2 != null)
            {
                //怪物2
                enemy2HP = (int)monster2.HP;
                enemy2DPS = (int)monster2.attack;

                SkillTemplate sMsg1 = DataManager.GetSkillData(monster2.skillID1);
                enemy2Skill1DPS = (int)sMsg1.rate * (int)enemy2DPS / 100 + (int)sMsg1.value;
                enemy2.skill1DPS = enemy2Skill1DPS;

                SkillTemplate sMsg2 = DataManager.GetSkillData(monster2.skillID2);
                enemy2Skill2DPS = (int)sMsg2.rate * (int)enemy2DPS / 100 + (int)sMsg2.value;
                enemy2.skill2DPS = enemy2Skill2DPS;

                SkillTemplate sMsg3 = DataManager.GetSkillData(monster2.skillID3);
                enemy2Skill3DPS = (int)sMsg3.rate * (int)enemy2DPS / 100 + (int)sMsg3.value;
                enemy2.skill3DPS = enemy2Skill3DPS;
            }
            else
            {
                //玩家2
                enemy2HP = (int)enemyRole2.m_unBlood;
                enemy2DPS = (int)enemyRole2.m_unAttack;

                int skillNum1 = enemyRole2.m_unRace * 1000 + 100 + enemyRole2.m_ubSkillOneLevel;
                SkillTemplate sMsg1 = DataManager.GetSkillData((uint)skillNum1);
                enemy2Skill1DPS = (int)sMsg1.rate * (int)enemy2DPS / 100 + (int)sMsg1.value;
                enemy2.skill1DPS = enemy2Skill1DPS;

                int skillNum2 = enemyRole2.m_unRace * 1000 + 200 + enemyRole2.m_ubSkillTwoLevel;
                SkillTemplate sMsg2 = DataManager.GetSkillData((uint)skillNum2);
                enemy2Skill2DPS = (int)sMsg2.rate * (int)enemy2DPS / 100 + (int)sMsg2.value;
                enemy2.skill2DPS = enemy2Skill2DPS;

                int skillNum3 = enemyRole2.m_unRace * 1000 + 300 + enemyRole2.m_ubSkillThreeLevel;
                SkillTemplate sMsg3 = DataManager.GetSkillData((uint)skillNum3);
                enemy2Skill3DPS = (int)sMsg3.rate * (int)enemy2DPS / 100 + (int)sMsg3.value;
                enemy2.skill3DPS = enemy2Skill3DPS;
            }
        }
    }
    /// <summary>
    /// 统计总体的生命值
    /// </summary>
    public void SaveTotalHPAndDPS()
    {
        // Both sides' HP are pooled: player 1000 and friend 800 give a bar of 1800. Both sides
        // start full.
        totalPlayerHP = playerHP + friendHP;
        totalEnemyHP = enemy1HP + enemy2HP;

        currentPlayerHP = totalPlayerHP;
        currentEnemyHP = totalEnemyHP;

        ShowPlayerHP(totalPlayerHP, currentPlayerHP);
        ShowEnemyHP(totalEnemyHP, currentEnemyHP);
    }
    /// <summary>
    /// 显示玩家血量
    /// </summary>
    /// <param name="totalHP">玩家血量</param>
    /// <param name="curHP">玩家当前血量</param>
    public void ShowPlayerHP(float totalHP, float curHP)
    {
        // Shows current/total and sets _HueShift to the fraction: 900 of 1800 gives 0.5.
        playerHPText.text = curHP.ToString() + "/" + totalHP.ToString();
        playerHPPic.renderer.material.SetFloat("_HueShift", curHP / totalHP);
    }
    /// <summary>
    /// 显示敌人血量
    /// </summary>
    /// <param name="totalHP">敌人血量</param>
    /// <param name="curHP">敌人当前血量</param>
    public void ShowEnemyHP(float totalHP, float curHP)
    {
        // Same display as ShowPlayerHP, for the pooled enemy bar.
        enemyHPText.text = curHP.ToString() + "/" + totalHP.ToString();
        enemyHPPic.renderer.material.SetFloat("_HueShift", curHP / totalHP);
    }

    public void ShowBossHP(float bossHP)
    {
        // Boss HP from the server is drawn against the total set at battle start.
        ShowEnemyHP(totalEnemyHP, bossHP);
    }
    /// <summary>
    /// 设置敌人信息
    /// </summary>
    public void SetEnemyMessageShow()
    {
        // A monster shows its name and lights enemyType[type-1]. An enemy player shows
        // enemyRole1's name and lights entry 0.
        if (monster1 != null)
        {
            enemyName.text = monster1.MonsterName;
            for (int i = 0; i < enemyType.Count; i++)
            {
                if (i == monster1.type - 1)
                {
                    enemyType[i].SetActive(true);
                }
                else
                {
                    enemyType[i].SetActive(false);
                }
            }
        }
        else
        {
            enemyName.text = enemyRole1.m_szName;
            for (int i = 0; i < enemyType.Count; i++)
            {
                if (i == 0)
                {
                    enemyType[i].SetActive(true);
                }
                else
                {
                    enemyType[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 扣除金币
    /// 返回值为true则扣除成功
    /// 返回值为false则扣除失败
    /// </summary>
    /// <param name="delNum"></param>
    public bool DelGold(int delNum)
    {

        // The spend is added first, then checked: the gold left must stay above zero. For example,
        // gold 100 with 40 already spent refuses a 60 cost, because 0 is not above 0. A refused
        // spend is rolled back and the buy-gold panel opens.
        delGoldNum += delNum;

        if (PlayerDataCtrl.Instance.m_unGold + addGoldNum - delGoldNum > 0)
        {
            return true;
        }
        else
        {
            delGoldNum -= delNum;
            otherShow.ShowBuyGold();
            return false;
        }
    }

    /// <summary>
    /// 添加次数金币
    /// </summary>
    /// <param name="addNum"></param>
    public void AddGold(int addNum)
    {
        // Always adds to the running gain. StartBoxing sets flagAddGold to the same amount just
        // before calling, so that gain shows no popup here; AttackEndAndDelHP shows it when the
        // hit lands.
        addGoldNum += addNum;

        if (addNum != flagAddGold)
        {
            addGoldText.GetComponent<NumCtrl>().num = addNum.ToString();
            addGoldText.GetComponent<NumCtrl>().ShowText();
            addGoldText.animation.Play();
        }
    }
    /// <summary>
    /// 第几回合显示
    /// </summary>
    public void ShowRoundNum()
    {
        // Scheduled through InvokeRepeating but cancels itself first, so each schedule runs once.
        if (IsInvoking("ShowRoundNum"))
            CancelInvoke("ShowRoundNum");

        // The button panel is shown the first time a round starts.
        if (otherShow.IsShowTings() == false)
        {
            otherShow.ShowThings();                         //显示按钮界面
        }
        // Outside Refine, showing round 5 marks the copy's last round. roundNum then moves on to
        // the next round.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
        {
            otherShow.ShowRoundText(roundNum);                  //显示回合
            roundNum++;
        }
        else
        {
            otherShow.ShowRoundText(roundNum);                  //显示回合
            if (roundNum == 5)
            {
                BoxingDataSeting.Instance.isCopyEndRound = true;
            }
            roundNum++;
        }

        // The banner hides after 2 seconds through HideRoundNum, which also cancels itself.
        InvokeRepeating("HideRoundNum", 2, 2);          //隐藏回合文字

    }
    /// <summary>
    /// 隐藏第几回合提示
    /// </summary>
    public void HideRoundNum()
    {
        // The IsInvoking check makes direct calls do nothing, so only the scheduled call ends the
        // banner. It restarts actors and the ball, and EndBoxing re-arms StartBoxing.
        if (IsInvoking("HideRoundNum"))
        {
            otherShow.DelRoundText();
            StartPeopleActive();
            StartBallActive();
            EndBoxing();
            CancelInvoke("HideRoundNum");
            // Refine resets its statistics at the start of each round.
            if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
                RefineDataClear();
        }
    }
    /// <summary>
    /// 清除转职挑战统计数据
    /// </summary>
    public void RefineDataClear()
    {
        // Clears any pooled hit so StartBoxing waits for a new one, along with the three gold
        // totals.
        currentSkill = 0;
        totalUseGold = 0;
        totalGetBoxGold = 0;
        totalHitEnemyGold = 0;
    }
    /// <summary>
    /// 将当前攻击的技能清除
    /// </summary>
    public void CurrentSkillClear()
    {
        currentSkill = 0;
    }

    #endregion
    #region 魔法球处理
    /// <summary>
    /// 生成魔法球
    /// </summary>
    public void StartBall()
    {
        // An unreleased ball is destroyed and replaced with one of the chosen colour, parented to
        // ballPos so it swings with it.
        if (currentBall != null)
        {
            Destroy(currentBall);
            currentBall = null;
        }
        switch (chooseSkill)
        {
            case 1:
                currentBall = Instantiate(blueBall, ballPos.position, Quaternion.identity) as GameObject;
                break;
            case 2:
                currentBall = Instantiate(purpleBall, ballPos.position, Quaternion.identity) as GameObject;
                break;
            case 3:
                currentBall = Instantiate(redBall, ballPos.position, Quaternion.identity) as GameObject;
                break;
        }
        currentBall.transform.parent = ballPos;

        // After a drop this is scheduled with InvokeRepeating, and cancelling here makes it spawn
        // just one ball.
        if (IsInvoking("StartBall"))
            CancelInvoke("StartBall");
    }

    public void MoveBallPos()
    {
        // The ball freezes in rage mode and whenever balls are inactive.
        if (isAnger)
            return;
        if (canBallActive)
        {
            if (isMoveToRight)
            {
                // At speed 300 and 60 frames per second, each step moves 5 units toward the limit.
                ballPos.position = Vector3.MoveTowards(ballPos.position, ballRightPos.position, Time.deltaTime * ballMoveSpeed);
                if (ballPos.position.x >= ballRightPos.position.x)
                    isMoveToRight = false;
            }
            else
            {
                ballPos.position = Vector3.MoveTowards(ballPos.position, ballLeftPos.position, Time.deltaTime * ballMoveSpeed);
                if (ballPos.position.x <= ballLeftPos.position.x)
                    isMoveToRight = true;
            }
        }
    }

    /// <summary>
    /// 退出打斗面板
    /// </summary>
    public void QuitBoxing()
    {
        // Ignored while loading. Copy, Boss and Refine return to the levels state, Challenge and
        // Plunder to their own states, and other modes have no case, so nothing happens.
        if (LoadingCtrl.Instance.isShowLoading())
        {
            return;
        }
        switch (BoxingDataSeting.Instance.currentType)
        {
            case BoxingDataSeting.BoxingType.Copy:
                GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
                break;
            case BoxingDataSeting.BoxingType.Challenge:
                GameMaster.Instance.GetFSM().ChangeState(Game_ChallengeState.Instance());
                break;
            case BoxingDataSeting.BoxingType.Plunder:
                GameMaster.Instance.GetFSM().ChangeState(Game_PlunderState.Instance());
                break;
            case BoxingDataSeting.BoxingType.Boss:
                GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
                break;
            case BoxingDataSeting.BoxingType.Refine:
                GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
                break;
        }
    }

    /// <summary>
    /// 退出按钮点击
    /// </summary>
    public void OnButtonQuitClick(IUIObject obj)
    {
        // In Boss mode with the boss panel up, quitting goes straight to the levels state.
        // Otherwise the quit panel asks first.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
        {
            if (boss.gameObject.activeSelf)
            {
                GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
            }
            else
            {
                otherShow.ShowQuitPlane();
            }
        }
        else
        {
            otherShow.ShowQuitPlane();
        }
    }
    /// <summary>
    /// 自动按钮点击
    /// </summary>
    public void OnButtonSelfActClick(IUIObject obj)
    {
        // Ignored while loading or while the round banner shows.
        if (LoadingCtrl.Instance.isShowLoading())
        {
            return;
        }
        if (otherShow.isShowRoundText())
        {
            return;
        }

        // Toggles auto drop only while balls are active: on schedules SelfActStart every second,
        // and off cancels it. selfActText shows while auto is off and noSelfActText while it is
        // on.
        if (canBallActive)
        {
            if (isSelfAct)
            {
                isSelfAct = false;
                if (IsInvoking("SelfActStart"))
                    CancelInvoke("SelfActStart");
                selfActText.SetActive(true);
                noSelfActText.SetActive(false);
            }
            else
            {
                isSelfAct = true;
                InvokeRepeating("SelfActStart", 0f, 1f);
                selfActText.SetActive(false);
                noSelfActText.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 自动按钮触发
    /// </summary>
    public void SelfActStart()
    {
        // The auto version of the drop button: in rage it fires instead, and otherwise it drops
        // the ball and schedules the next one 0.5 seconds later.
        if (isAnger)
        {
            StartFire();
            return;
        }

        if (canBallActive && currentBall != null)
        {
            bool b = true;

            switch (chooseSkill)
            {
                case 1:
                    // totalUseGold and rage go up only when DelGold accepts the spend and the ball
                    // is dropped.
                    b = DelGold(skill1GoldNum);
                    if (!b) break;
                    totalUseGold += skill1GoldNum;
                    PlayerDataCtrl.Instance.skill1Anger++;
                    if (PlayerDataCtrl.Instance.skill1Anger >= 100)
                        PlayerDataCtrl.Instance.skill1Anger = 100;
                    break;
                case 2:
                    b = DelGold(skill2GoldNum);
                    if (!b) break;
                    totalUseGold += skill2GoldNum;
                    PlayerDataCtrl.Instance.skill2Anger++;
                    if (PlayerDataCtrl.Instance.skill2Anger >= 100)
                        PlayerDataCtrl.Instance.skill2Anger = 100;
                    break;
                case 3:
                    b = DelGold(skill3GoldNum);
                    if (!b) break;
                    totalUseGold += skill3GoldNum;
                    PlayerDataCtrl.Instance.skill3Anger++;
                    if (PlayerDataCtrl.Instance.skill3Anger >= 100)
                        PlayerDataCtrl.Instance.skill3Anger = 100;
                    break;
            }
            if (b)
            {
                // Released balls get gravity and a solid collider and are unparented so they fall
                // free. Clearing currentBall blocks another drop until StartBall runs.
                currentBall.rigidbody.useGravity = true;
                currentBall.collider.isTrigger = false;
                currentBall.transform.parent = null;
                currentBall = null;
                InvokeRepeating("StartBall", 0.5f, 1f);

            }
        }
    }

    /// <summary>
    /// 下落按钮点击
    /// </summary>
    public void OnButtonBallDownClick(IUIObject obj)
    {
        // The guide hand is hidden and its timer started before the loading and banner checks, so
        // this happens even when the drop is ignored.
        if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            m_fightGuider.m_objHand.SetActive(false);
            m_fightGuider.m_bStart = true;
            m_fightGuider.m_time = Time.time;
        }


        if (LoadingCtrl.Instance.isShowLoading())
        {
            return;
        }
        if (otherShow.isShowRoundText())
        {
            return;
        }
        // In rage mode the button fires the cannons instead of dropping.
        if (isAnger)
        {
            StartFire();
            return;
        }

        // Same cost, rage and release steps as SelfActStart, but the next ball arrives after 1
        // second.
        if (canBallActive && currentBall != null)
        {
            bool b = true;
            switch (chooseSkill)
            {
                case 1:
                    b = DelGold(skill1GoldNum);
                    if (!b) break;
                    totalUseGold += skill1GoldNum;
                    PlayerDataCtrl.Instance.skill1Anger++;
                    if (PlayerDataCtrl.Instance.skill1Anger >= 100)
                        PlayerDataCtrl.Instance.skill1Anger = 100;
                    break;
                case 2:
                    b = DelGold(skill2GoldNum);
                    if (!b) break;
                    totalUseGold += skill2GoldNum;
                    PlayerDataCtrl.Instance.skill2Anger++;
                    if (PlayerDataCtrl.Instance.skill2Anger >= 100)
                        PlayerDataCtrl.Instance.skill2Anger = 100;
                    break;
                case 3:
                    b = DelGold(skill3GoldNum);
                    if (!b) break;
                    totalUseGold += skill3GoldNum;
                    PlayerDataCtrl.Instance.skill3Anger++;
                    if (PlayerDataCtrl.Instance.skill3Anger >= 100)
                        PlayerDataCtrl.Instance.skill3Anger = 100;
                    break;
            }
            if (b)
            {
                currentBall.rigidbody.useGravity = true;
                currentBall.collider.isTrigger = false;
                currentBall.transform.parent = null;
                currentBall = null;
                InvokeRepeating("StartBall", 1f, 1f);
            }
        }

    }
    /// <summary>
    /// 技能1切换按钮点击
    /// </summary>
    public void OnSkill1Click(IUIObject obj)
    {
        // Switching skill ends rage mode but keeps the meters. It points both barrels at the new
        // skill and swaps the waiting ball for one of the new colour.
        if (LoadingCtrl.Instance.isShowLoading())
        {
            return;
        }
        if (isAnger)
            EndAnger();
        if (barrelLeft != null && barrelRight != null)
        {
            barrelLeft.GetComponent<BarrelCtrl>().choose = 1;
            barrelRight.GetComponent<BarrelCtrl>().choose = 1;
        }
        chooseSkill = 1;
        StartBall();
        SetSkillBround(1);
    }
    /// <summary>
    /// 技能2切换按钮点击
    /// </summary>
    public void OnSkill2Click(IUIObject obj)
    {
        // Same as the skill 1 handler, for skill 2, and ignored while the round banner shows.
        if (LoadingCtrl.Instance.isShowLoading())
        {
            return;
        }
        if (otherShow.isShowRoundText())
        {
            return;
        }
        if (isAnger)
            EndAnger();
        if (barrelLeft != null && barrelRight != null)
        {
            barrelLeft.GetComponent<BarrelCtrl>().choose = 2;
            barrelRight.GetComponent<BarrelCtrl>().choose = 2;
        }
        chooseSkill = 2;
        StartBall();
        SetSkillBround(2);
    }
    /// <summary>
    /// 技能3切换按钮点击
    /// </summary>
    public void OnSkill3Click(IUIObject obj)
    {
        // Same as the skill 1 handler, for skill 3, and ignored while the round banner shows.
        if (LoadingCtrl.Instance.isShowLoading())
        {
            return;
        }
        if (otherShow.isShowRoundText())
        {
            return;
        }
        if (isAnger)
            EndAnger();
        if (barrelLeft != null && barrelRight != null)
        {
            barrelLeft.GetComponent<BarrelCtrl>().choose = 3;
            barrelRight.GetComponent<BarrelCtrl>().choose = 3;
        }
        chooseSkill = 3;
        StartBall();
        SetSkillBround(3);
    }
    /// <summary>
    /// 魔法球击中后的触发
    /// </summary>
    /// <param name="skillName">魔法球名字</param>
    /// <param name="thing">使用的技能</param>
    /// <param name="effectPos">释放特效的位置</param>
    public void MsgBallChoose(string skillName, int thing, Transform effectPos)
    {
        // skillName is the landed ball's object name, and tag maps blue, purple and red to 1, 2
        // and 3.
        int tag = 0;
        switch (skillName)
        {
            case "Blue(Clone)": tag = 1; break;
            case "Purple(Clone)": tag = 2; break;
            case "Red(Clone)": tag = 3; break;
        }
        int dpsNum = 0;

        bool isAttack = false;
        // Values 1 to 3 are attack hits worth 1, 2 and 5 times the colour's skill damage. 4 to 6
        // heal, 7 to 9 give 1, 2 or 5 times the colour's cost in gold, and 10 to 12 add 4, 6 or 10
        // rage to the colour's meter. Other values do nothing.
        switch (thing)
        {
            case 0://啥也没有
                break;
            case 1://销毁1~3个空间

                isAttack = true;
                dpsNum = 1;
                {
                    GameObject effect = Instantiate(effects[0], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                }
                break;
            case 2:
                isAttack = true;
                dpsNum = 2;
                {
                    GameObject effect = Instantiate(effects[0], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                }
                break;
            case 3:
                isAttack = true;
                dpsNum = 5;
                {
                    GameObject effect = Instantiate(effects[0], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                    Instantiate(chooseEffect, effectPos.position, Quaternion.identity);
                    soundCtrl.PlaySound("1014");
                }
                break;
            case 4://增加1层血量
                // Heal is 10% of total HP times tag, with integers. For example, total 1800 and
                // purple gives 180*2=360.
                int addHP1 = totalPlayerHP * 10 / 100 * tag;
                currentPlayerHP += addHP1;
                // Healing is capped at full HP and the popup shows only what was applied. For
                // example, total 1800, current 1500 and a 720 heal shows 300.
                if (currentPlayerHP > totalPlayerHP)
                {
                    addHPNum.num = (addHP1 - (currentPlayerHP - totalPlayerHP)).ToString();
                    currentPlayerHP = totalPlayerHP;
                }
                else
                    addHPNum.num = (addHP1).ToString();
                addHPNum.ShowText();
                addHPNum.gameObject.animation.Play();
                ShowPlayerHP(totalPlayerHP, currentPlayerHP);

                {
                    GameObject effect = Instantiate(effects[1], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                }
                break;
            case 5://增加2层血量
                int addHP2 = totalPlayerHP * 20 / 100 * tag;
                currentPlayerHP += addHP2;
                if (currentPlayerHP > totalPlayerHP)
                {
                    addHPNum.num = (addHP2 - (currentPlayerHP - totalPlayerHP)).ToString();
                    currentPlayerHP = totalPlayerHP;
                }
                else
                    addHPNum.num = (addHP2).ToString();
                addHPNum.ShowText();
                addHPNum.gameObject.animation.Play();
                ShowPlayerHP(totalPlayerHP, currentPlayerHP);

                {
                    GameObject effect = Instantiate(effects[1], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                }
                break;
            case 6://增加3层血量
                int addHP3 = totalPlayerHP * 30 / 100 * tag;
                currentPlayerHP += addHP3;
                if (currentPlayerHP > totalPlayerHP)
                {
                    addHPNum.num = (addHP3 - (currentPlayerHP - totalPlayerHP)).ToString();
                    currentPlayerHP = totalPlayerHP;
                }
                else
                    addHPNum.num = (addHP3).ToString();
                addHPNum.ShowText();
                addHPNum.gameObject.animation.Play();
                ShowPlayerHP(totalPlayerHP, currentPlayerHP);

                {
                    GameObject effect = Instantiate(effects[1], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                    Instantiate(chooseEffect, effectPos.position, Quaternion.identity);
                    soundCtrl.PlaySound("1014");
                }
                break;
            // Gold goes both to this battle's gain and to the ball-gold total. Blue earns skill
            // 1's cost.
            case 7://增加基础金币
                switch (skillName)
                {
                    case "Blue(Clone)":
                        AddGold(skill1GoldNum);
                        totalGetBoxGold += skill1GoldNum;
                        break;
                    case "Purple(Clone)":
                        AddGold(skill2GoldNum);
                        totalGetBoxGold += skill2GoldNum;
                        break;
                    case "Red(Clone)":
                        AddGold(skill3GoldNum);
                        totalGetBoxGold += skill3GoldNum;
                        break;
                }
                {
                    GameObject effect = Instantiate(effects[3], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                }
                soundCtrl.PlaySound("1002");
                break;
            case 8://增加2倍金币
                switch (skillName)
                {
                    case "Blue(Clone)":
                        AddGold(skill1GoldNum * 2);
                        totalGetBoxGold += skill1GoldNum * 2;
                        break;
                    case "Purple(Clone)":
                        AddGold(skill2GoldNum * 2);
                        totalGetBoxGold += skill2GoldNum * 2;
                        break;
                    case "Red(Clone)":
                        AddGold(skill3GoldNum * 2);
                        totalGetBoxGold += skill3GoldNum * 2;
                        break;
                }
                {
                    GameObject effect = Instantiate(effects[3], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                }
                soundCtrl.PlaySound("1002");
                break;
            case 9://增加5倍金币
                switch (skillName)
                {
                    case "Blue(Clone)":
                        AddGold(skill1GoldNum * 5);
                        totalGetBoxGold += skill1GoldNum * 5;
                        break;
                    case "Purple(Clone)":
                        AddGold(skill2GoldNum * 5);
                        totalGetBoxGold += skill2GoldNum * 5;
                        break;
                    case "Red(Clone)":
                        AddGold(skill3GoldNum * 5);
                        totalGetBoxGold += skill3GoldNum * 5;
                        break;
                }
                {
                    GameObject effect = Instantiate(effects[3], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                    Instantiate(chooseEffect, effectPos.position, Quaternion.identity);
                    soundCtrl.PlaySound("1002");
                    soundCtrl.PlaySound("1014");
                }
                break;
            // Rage goes only to the meter of the ball's colour and is clamped at 100, so Update's
            // check for exactly 100 can fire.
            case 10://愤怒增加4点
                {
                    GameObject effect = Instantiate(effects[2], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                }
                switch (skillName)
                {
                    case "Blue(Clone)":
                        PlayerDataCtrl.Instance.skill1Anger += 4;
                        if (PlayerDataCtrl.Instance.skill1Anger >= 100)
                            PlayerDataCtrl.Instance.skill1Anger = 100;
                        break;
                    case "Purple(Clone)":
                        PlayerDataCtrl.Instance.skill2Anger += 4;
                        if (PlayerDataCtrl.Instance.skill2Anger >= 100)
                            PlayerDataCtrl.Instance.skill2Anger = 100;
                        break;
                    case "Red(Clone)":
                        PlayerDataCtrl.Instance.skill3Anger += 4;
                        if (PlayerDataCtrl.Instance.skill3Anger >= 100)
                            PlayerDataCtrl.Instance.skill3Anger = 100;
                        break;
                }
                break;
            case 11://愤怒增加6点
                {
                    GameObject effect = Instantiate(effects[2], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                }
                switch (skillName)
                {
                    case "Blue(Clone)":
                        PlayerDataCtrl.Instance.skill1Anger += 6;
                        if (PlayerDataCtrl.Instance.skill1Anger >= 100)
                            PlayerDataCtrl.Instance.skill1Anger = 100;
                        break;
                    case "Purple(Clone)":
                        PlayerDataCtrl.Instance.skill2Anger += 6;
                        if (PlayerDataCtrl.Instance.skill2Anger >= 100)
                            PlayerDataCtrl.Instance.skill2Anger = 100;
                        break;
                    case "Red(Clone)":
                        PlayerDataCtrl.Instance.skill3Anger += 6;
                        if (PlayerDataCtrl.Instance.skill3Anger >= 100)
                            PlayerDataCtrl.Instance.skill3Anger = 100;
                        break;
                }
                break;
            case 12://愤怒增加10点
                {
                    GameObject effect = Instantiate(effects[2], effectPos.position, Quaternion.identity) as GameObject;
                    EffectCtrl effectCtrl = effect.GetComponent<EffectCtrl>();
                    GameObject plane = effectPos.FindChild("Plane").gameObject;
                    Instantiate(chooseEffect, effectPos.position, Quaternion.identity);
                    soundCtrl.PlaySound("1014");
                    switch (skillName)
                    {
                        case "Blue(Clone)":
                            PlayerDataCtrl.Instance.skill1Anger += 10;
                            if (PlayerDataCtrl.Instance.skill1Anger >= 100)
                                PlayerDataCtrl.Instance.skill1Anger = 100;
                            break;
                        case "Purple(Clone)":
                            PlayerDataCtrl.Instance.skill2Anger += 10;
                            if (PlayerDataCtrl.Instance.skill2Anger >= 100)
                                PlayerDataCtrl.Instance.skill2Anger = 100;
                            break;
                        case "Red(Clone)":
                            PlayerDataCtrl.Instance.skill3Anger += 10;
                            if (PlayerDataCtrl.Instance.skill3Anger >= 100)
                                PlayerDataCtrl.Instance.skill3Anger = 100;
                            break;
                    }
                }
                break;
        }
        // Attack hits add damage to the pool. The first sets currentSkill to its colour, and any
        // further hit before StartBoxing makes it 4. For example, blue x2 at 330 then red x1 at
        // 500 pools 1160, with currentSkill 4 and otherSkill 3.
        if (isAttack)//是否是攻击性技能
        {
            if (currentSkill == 0)//当前技能攻击
            {
                switch (skillName)
                {
                    case "Blue(Clone)":
                        currentSkill = 1;
                        currentPlayerAttackDelHP += dpsNum * playerSkill1DPS;
                        otherSkill = otherSkill < 1 ? 1 : otherSkill;
                        break;
                    case "Purple(Clone)":
                        currentSkill = 2;
                        currentPlayerAttackDelHP += dpsNum * playerSkill2DPS;
                        otherSkill = otherSkill < 2 ? 2 : otherSkill;
                        break;
                    case "Red(Clone)":
                        currentSkill = 3;
                        currentPlayerAttackDelHP += dpsNum * playerSkill3DPS;
                        otherSkill = otherSkill < 3 ? 3 : otherSkill;
                        break;
                }
            }
            else//连击
            {
                currentSkill = 4;
                switch (skillName)
                {
                    case "Blue(Clone)":
                        currentPlayerAttackDelHP += dpsNum * playerSkill1DPS;
                        otherSkill = otherSkill < 1 ? 1 : otherSkill;
                        break;
                    case "Purple(Clone)":
                        currentPlayerAttackDelHP += dpsNum * playerSkill2DPS;
                        otherSkill = otherSkill < 2 ? 2 : otherSkill;
                        break;
                    case "Red(Clone)":
                        currentPlayerAttackDelHP += dpsNum * playerSkill3DPS;
                        otherSkill = otherSkill < 3 ? 3 : otherSkill;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// 开始愤怒技能
    /// </summary>
    public void StartAnger()
    {
        // Called by Update when the chosen meter reaches 100. It plays the cannon animations,
        // hides quit and auto, freezes the ball and points the barrels at the chosen skill.
        if(cannonLeft==null||cannonRight==null)
        {
            otherShow.ShowCannon();
        }

        cannonLeft.animation.Play();
        cannonRight.animation.Play();
        btnQuit.gameObject.SetActive(false);
        btnSelfAct.gameObject.SetActive(false);
        isAnger = true;

        bgBall.SetActive(false);
        barrelLeft.GetComponent<BarrelCtrl>().choose = chooseSkill;
        barrelRight.GetComponent<BarrelCtrl>().choose = chooseSkill;
    }
    /// <summary>
    /// 结束愤怒技能
    /// </summary>
    public void EndAnger()
    {
        // Undoes StartAnger: background ball and buttons return, cannons are removed and the ball
        // resumes swinging.
        bgBall.SetActive(true);

        otherShow.DelCannon();
        btnQuit.gameObject.SetActive(true);
        btnSelfAct.gameObject.SetActive(true);
        isAnger = false;
    }

    /// <summary>
    /// 开始发射
    /// </summary>
    public void StartFire()
    {
        //清空愤怒值
        switch (chooseSkill)
        {
            // The chosen skill's meter is zeroed first, so Update does not start rage again after
            // EndAnger. The barrels move only when no cannon or left barrel animation is playing,
            // so repeated presses mid-shot do not restart them.
            case 1:
                PlayerDataCtrl.Instance.skill1Anger = 0;
                break;
            case 2:
                PlayerDataCtrl.Instance.skill2Anger = 0;
                break;
            case 3:
                PlayerDataCtrl.Instance.skill3Anger = 0;
                break;
        }
        if (!cannonLeft.animation.isPlaying && !cannonRight.animation.isPlaying && !barrelLeft.animation.isPlaying)
        {
            barrelLeft.animation.Play("BarrelMoveL");
            barrelRight.animation.Play("BarrelMoveR");
        }

    }
    /// <summary>
    /// 结束发射
    /// </summary>
    public void EndFire()
    {
        // Leaving rage mode is all that ending a shot does here.
        EndAnger();
    }
    /// <summary>
    /// 打斗
    /// </summary>
    public void StartBoxing()
    {
        // Polls until a hit is pooled, then fires once. It is cancelled so only EndBoxing re-arms
        // it.
        if (currentSkill == 0)
            return;
        if (IsInvoking("StartBoxing"))
        {
            CancelInvoke("StartBoxing");
            boxingSkill = currentSkill;
            currentSkill = 0;
            if (currentPlayer != null)
            {
                // Chooses the player's attack state: 1 to 3 for a single colour and 4 for a combo.
                // The friend and enemies get otherSkill.
                switch (boxingSkill)
                {
                    case 1:
                        currentPlayer.GetFSM().ChangeState(Role_Attack1State.Instance());
                        break;
                    case 2:
                        currentPlayer.GetFSM().ChangeState(Role_Attack2State.Instance());
                        break;
                    case 3:
                        currentPlayer.GetFSM().ChangeState(Role_Attack3State.Instance());
                        break;
                    case 4:
                        currentPlayer.GetFSM().ChangeState(Role_Attack4State.Instance());
                        break;
                }
                currentPlayer.currentSkill = boxingSkill;
                if (playerFriend!=null)
                {
                    playerFriend.currentSkill = otherSkill;
                }
                if (enemy1 != null)
                {
                    enemy1.currentSkill = otherSkill;
                }
                if (enemy2)
                {
                    enemy2.currentSkill = otherSkill;
                }
                otherSkill = 0;
                // The gold share is based on the full pooled damage. For example, enemyGold 300,
                // damage 660 and total HP 3000 give 66.
                flagAddGold = enemyGold * currentPlayerAttackDelHP / totalEnemyHP;
                AddGold(enemyGold * currentPlayerAttackDelHP / totalEnemyHP);

                // The statistics count only HP actually removed. For example, with 400 HP left,
                // the 660 hit above counts as 300*400/3000 = 40.
                if (currentPlayerAttackDelHP < currentEnemyHP)
                    totalHitEnemyGold += enemyGold * currentPlayerAttackDelHP / totalEnemyHP;
                else
                    totalHitEnemyGold += enemyGold * currentEnemyHP / totalEnemyHP;

                // Enemy HP drops here, while the bar updates only when the attack lands in
                // AttackEndAndDelHP.
                currentEnemyHP -= currentPlayerAttackDelHP;
                flagDelHPEnemy = currentPlayerAttackDelHP;
                currentPlayerAttackDelHP = 0;
            }
        }
    }
    /// <summary>
    /// 攻击完成
    /// </summary>
    public void EndBoxing()
    {
        // Re-arms StartBoxing every 0.5 seconds while balls are active and enemy1 exists.
        if (canBallActive)
            if (enemy1 != null)
            {
                InvokeRepeating("StartBoxing", 0f, 0.5f);
            }
    }
    /// <summary>
    /// 攻击结束并且减血处理
    /// </summary>
    public void AttackEndAndDelHP(EntityID attacker, int delHP)
    {
        // Called with the attacker and its damage when an attack lands. It updates the pooled HP
        // bars, popups and gold, then checks for an end.
        GameObject effect;
        EffectCtrl effectCtrl;

        switch (attacker)
        {
            // Player damage was already subtracted in StartBoxing, so this only redraws and pops
            // up the stored values. The delHP argument is not read here.
            case EntityID.Role1:
                ShowEnemyHP(totalEnemyHP, currentEnemyHP);
                effect = Instantiate(effects[3], enemy1.transform.position, Quaternion.identity) as GameObject;
                effectCtrl = effect.GetComponent<EffectCtrl>();

                delHPTextEnemy.GetComponent<NumCtrl>().num = flagDelHPEnemy.ToString();
                delHPTextEnemy.GetComponent<NumCtrl>().ShowText();
                delHPTextEnemy.animation.Play();

                int num = flagAddGold;
                addGoldText.GetComponent<NumCtrl>().num = num.ToString();
                addGoldText.GetComponent<NumCtrl>().ShowText();
                addGoldText.animation.Play();
                flagAddGold = 0;
                soundCtrl.PlaySound("1002");

                // Boss hits are reported with the running hit count, player name, damage and role
                // ID.
                if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
                {
                    hitBoss++;
                    CMsg_CTG_PlayerAttackReq msg = new CMsg_CTG_PlayerAttackReq();
                    msg.m_unAttackNum = (uint)hitBoss;
                    msg.m_szRoleName = PlayerDataCtrl.Instance.m_strName;
                    msg.m_unAttackValue = (uint)flagDelHPEnemy;
                    msg.m_unRoleID = (uint)PlayerDataCtrl.Instance.m_unRoleID;
                    NetworkMaster.Instance.SendMsg(msg);
                }
                break;
            case EntityID.Role2:
                // Friend damage is subtracted here and earns gold by the same share rule as
                // StartBoxing, capped the same way in the statistics.
                AddGold(enemyGold * delHP / totalEnemyHP);
                if (delHP < currentEnemyHP)
                    totalHitEnemyGold += enemyGold * delHP / totalEnemyHP;
                else
                    totalHitEnemyGold += enemyGold * currentEnemyHP / totalEnemyHP;

                currentEnemyHP -= delHP;
                ShowEnemyHP(totalEnemyHP, currentEnemyHP);
                effect = Instantiate(effects[3], enemy1.transform.position, Quaternion.identity) as GameObject;
                effectCtrl = effect.GetComponent<EffectCtrl>();

                delHPTextEnemy.GetComponent<NumCtrl>().num = delHP.ToString();
                delHPTextEnemy.GetComponent<NumCtrl>().ShowText();
                delHPTextEnemy.animation.Play();
                soundCtrl.PlaySound("1002");
                break;
            // Enemy damage comes out of the shared player-and-friend pool.
            case EntityID.Enimy1:
                currentPlayerHP -= delHP;
                ShowPlayerHP(totalPlayerHP, currentPlayerHP);
                delHPTextPlayer.GetComponent<NumCtrl>().num = delHP.ToString();
                delHPTextPlayer.GetComponent<NumCtrl>().ShowText();
                delHPTextPlayer.animation.Play();
                break;
            case EntityID.Enimy2:
                currentPlayerHP -= delHP;
                ShowPlayerHP(totalPlayerHP, currentPlayerHP);
                delHPTextPlayer.GetComponent<NumCtrl>().num = delHP.ToString();
                delHPTextPlayer.GetComponent<NumCtrl>().ShowText();
                delHPTextPlayer.animation.Play();
                break;
        }

        // Player death is checked first, so if both sides reach zero in the same call, the fight
        // counts as lost. Either end stops every actor and the ball.
        if (currentPlayerHP <= 0)
        {
            isEndAttack = true;
            currentPlayerHP = 0;
            ShowPlayerHP(totalPlayerHP, currentPlayerHP);
            currentPlayer.GetFSM().ChangeState(Role_DeathState.Instance());
            if (playerFriend != null)
                playerFriend.GetFSM().ChangeState(Role_DeathState.Instance());

            StopPeopleActive();
            StopBallActive();
        }
        else if (currentEnemyHP <= 0)
        {
            // The bar is clamped to zero and both enemies are sent to their death states.
            isEndAttack = true;
            currentEnemyHP = 0;
            ShowEnemyHP(totalEnemyHP, currentEnemyHP);
            if (enemy1 != null)
                enemy1.GetFSM().ChangeState(Role_DeathState.Instance());
            if (enemy2 != null)
                enemy2.GetFSM().ChangeState(Role_DeathState.Instance());

            StopPeopleActive();
            StopBallActive();
        }
    }
    /// <summary>
    /// 停止主角和敌人的打击
    /// </summary>
    public void StopPeopleActive()
    {
        // Clears canActive on each spawned actor and skips missing ones.
        if (currentPlayer != null)
        {
            currentPlayer.canActive = false;
        }

        if (playerFriend != null)
        {
            playerFriend.canActive = false;
        }

        if (enemy1 != null)
        {
            enemy1.canActive = false;
        }

        if (enemy2 != null)
        {
            enemy2.canActive = false;
        }
    }
    /// <summary>
    /// 开始主角和敌人的打击
    /// </summary>
    public void StartPeopleActive()
    {
        // Sets canActive on each spawned actor and skips missing ones.
        if (currentPlayer != null)
        {
            currentPlayer.canActive = true;
        }

        if (playerFriend != null)
        {
            playerFriend.canActive = true;
        }

        if (enemy1 != null)
        {
            enemy1.canActive = true;
        }

        if (enemy2 != null)
        {
            enemy2.canActive = true;
        }
    }
    /// <summary>
    /// 停止魔法球活动
    /// </summary>
    public void StopBallActive()
    {
        // Stops the swing, drops and StartBoxing re-arming.
        canBallActive = false;
    }
    /// <summary>
    /// 开始魔法球活动
    /// </summary>
    public void StartBallActive()
    {
        // Lets the ball swing and drop again.
        canBallActive = true;
    }
    /// <summary>
    /// 结束刀的准备动画开始刀的动作
    /// </summary>
    public void EndKnife()
    {
        // Ends enemy1's knife preparation, then clears isStartKnife so Update stops moving it.
        enemy1.EndKnife();
        isStartKnife = false;
    }
    /// <summary>
    /// 开始获胜对话
    /// </summary>
    public void StartWinDialogue()
    {
        // In a first-time Guider fight the guide restarts at step 0.
        if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            m_fightGuider.Init(0);
        }

        // otherShow is asked to show the dialogue when it is not assigned, then it restarts from
        // text 1.
        if (dialogue == null)
        {
            otherShow.ShowDialogue();
        }

        dialogue.SetActive(true);

        dialogue.GetComponent<DialogueCtrl>().num = 1;
        dialogue.GetComponent<DialogueCtrl>().isStart = false;
        dialogue.GetComponent<DialogueCtrl>().ShowText(1);
    }
    /// <summary>
    /// 结束获胜对话
    /// </summary>
    public void EndWinDialogue()
    {

        // The first-time guide moves to step 4.
        if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            m_fightGuider.Init(4);
        }

        // Refine gets no win panel. Every other mode spawns one at the prefab's local position.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
        {
        }
        else
        {
            GameObject plane = Instantiate(winPlane, winPlane.transform.localPosition, Quaternion.identity) as GameObject;
        }
        // Empties the enemy bar and leaves rage mode before marking the battle over.
        ShowEnemyHP(totalEnemyHP, 0);
        EndAnger();
        isEndBoxing = true;

    }
    /// <summary>
    /// 结束失败对话
    /// </summary>
    public void ShowLosePlane()
    {
        // The first-time guide moves to step 4 here too, then the loss panel is spawned.
        if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            m_fightGuider.Init(4);
        }

        GameObject plane = Instantiate(losePlane, losePlane.transform.localPosition, Quaternion.identity) as GameObject;
    }
    /// <summary>
    /// 展示复活界面
    /// </summary>
    public void ShowResurgence()
    {
        // Only asks otherShow for the revival panel.
        otherShow.ShowResurgence();
    }
    /// <summary>
    /// 复活
    /// </summary>
    public void Resurgence()
    {
        // Respawns the player and friend and relinks every target, then recomputes only the player
        // side. Enemy HP is kept. Update resumes play once the new player is idle.
        isResurgence = true;
        Destroy(currentPlayer.gameObject);
        SetPlayerPrefab();
        if (playerFriend != null)
        {
            Destroy(playerFriend.gameObject);
            playerFriend = null;
        }
        SetFriendPrefab();
        SetAllPrefabMessage();

        SavePlayerHPAndDPS();
        SaveFriendHPAndDPS();

        // Both allies come back at full pooled HP.
        totalPlayerHP = playerHP + friendHP;
        currentPlayerHP = totalPlayerHP;
        ShowPlayerHP(totalPlayerHP, currentPlayerHP);

        // In Boss mode the death timer hides, the boss shows again and any pooled hit is cleared
        // along with the shown skill name.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
        {
            bossShowTimeCtrl.gameObject.SetActive(false);
            enemy1.gameObject.SetActive(true);
            currentSkill = 0;
            if (skillNameCtrl != null)
                skillNameCtrl.DistroyCurrentSkillName();
        }
        hitBoss = 0;
    }
    /// <summary>
    /// 展示boss死亡界面
    /// </summary>
    public void ShowBossPlane()
    {

        // Shows the boss panel in its death state with the revival timer running, plus the timer
        // panel. The boss model is hidden.
        if (boss == null)
        {
            otherShow.ShowBossPlane();
        }
        boss.gameObject.SetActive(true);
        boss.StartTimeSet();
        boss.StartResurgenceTime();
        boss.ShowDeathState();

        if (bossShowTimeCtrl == null)
        {
            otherShow.ShowBossShowTime();
        }

        bossShowTimeCtrl.gameObject.SetActive(true);
        enemy1.gameObject.SetActive(false);
    }


    /// <summary>
    /// 展示转职挑战统计显示盘
    /// </summary>
    public void ShowRefineEndPlane()
    {
        // otherShow is asked to show the Refine summary when it is not assigned, then it is shown.
        if (refineEndCtrl == null)
        {
            otherShow.ShowRefineEnd();
        }
        refineEndCtrl.gameObject.SetActive(true);
    }
    /// <summary>
    /// 死亡后处理
    /// </summary>
    /// <param name="peopleID">角色ID</param>
    public void DeathEndMessage(EntityID peopleID)
    {
        // Called when an actor's death finishes, with that actor's ID.
        switch (peopleID)
        {
            // The player's death leaves rage mode and picks the ending by mode: revival offer in
            // Copy, loss panel in Plunder, Challenge and Revenge, boss panel in Boss, and summary
            // in Refine.
            case EntityID.Role1:
                EndAnger();
                if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
                    ShowResurgence();
                else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Plunder)
                    ShowLosePlane();
                else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Challenge)
                    ShowLosePlane();
                else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Revenge)
                    ShowLosePlane();
                else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
                    ShowBossPlane();
                else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
                    ShowRefineEndPlane();
                isEndBoxing = true;
                break;
            case EntityID.Role2:
                break;
            // Enemy 1's death destroys it. Refine then opens the round summary to collect results.
            case EntityID.Enimy1:
                Destroy(enemy1.gameObject);
                enemy1 = null;
                if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
                {
                    //将金币，秒数发送给服务器
                    if (refineCurrent == null)
                    {
                        otherShow.ShowRefineCurrent();
                    }
                    refineCurrent.gameObject.SetActive(true);
                    refineCurrent.StartGetData();
                }
                else
                {
                    // Other modes spawn the next enemy from roundNum, which the banner already
                    // advanced: after round 1 it reads entry 2.
                    SetEnemy1Prefab();
                    SetEnemy1PrefabMessage();
                    SetEnemyMessageShow();
                    SaveEnemy1HPAndDPS();


                    // The total is rebuilt with enemy2's current HP figure, and the bar starts
                    // full again.
                    totalEnemyHP = enemy1HP + enemy2HP;
                    currentEnemyHP = totalEnemyHP;
                    ShowEnemyHP(totalEnemyHP, currentEnemyHP);
                    // If another enemy exists, the next round's banner comes after 1 second.
                    // Otherwise the win dialogue starts.
                    if (enemy1 != null)
                    {
                        InvokeRepeating("StartNextRound", 1, 1f);
                    }
                    else
                    {
                        StartWinDialogue();
                    }
                }
                break;
            // Enemy 2's death clears its HP and spawns the entry at roundNum*2-1: after round 1's
            // banner, roundNum is 2, so entry 3.
            case EntityID.Enimy2:
                Destroy(enemy2.gameObject);
                enemy2 = null;
                enemy2HP = 0;
                SetEnemy2Prefab();
                SetEnemy2PrefabMessage();
                SaveEnemy2HPAndDPS();
                totalEnemyHP = enemy1HP + enemy2HP;
                currentEnemyHP = totalEnemyHP;
                ShowEnemyHP(totalEnemyHP, currentEnemyHP);
                break;
        }

        // Relinks the turn chain, so enemy1 passes to None when enemy 2 is gone.
        SetAllPrefabMessage();
    }

    public void StartNextRound()
    {
        // Runs once per schedule: the IsInvoking guard ignores direct calls, and the first
        // scheduled call cancels the rest.
        if (IsInvoking("StartNextRound"))
        {
            ShowRoundNum();
            CancelInvoke("StartNextRound");
        }
    }
    /// <summary>
    /// 当前敌人血量的百分比
    /// </summary>
    public int CurrentEnemyHPPercentage()
    {
        // Truncates toward zero: 1234 of 3000 gives 41.
        return (int)(((float)currentEnemyHP / (float)totalEnemyHP) * 100);
    }
    #endregion
    #endregion
    #endregion
}
