/*
 * Runs one fight scene frame by frame: a stepped setup sequence, wave-by-wave enemy replacement,
 * revival after death, and the end-of-fight choice between win, lose and result panels. Update
 * advances one of two stepped sequences and then carries out any pending revival. The two
 * sequences are InitData while isInit is set, and otherwise SetNextRoundEnmeys while
 * isSetNextRoundEnemys is set. LateUpdate reads gameRunTimeState and, once balls, anger, cards and
 * attacks have settled, shows the matching panel and moves the state to End. Card and skill
 * choices arrive through delegates installed during setup, and hits arrive through GetHit, which
 * routes damage, talent heal-backs and gold to HPCtrl and GoldCtrl. Both sequences share curPart
 * as their step counter, and setup starts only after Init sets isInit; the network handlers added
 * in Init are removed by Uninit from OnDestroy.
 */
using System;

/// <summary>
/// Every collaborator is a public field, and most methods dereference them without null checks, so
/// each must be assigned before the first Update or LateUpdate runs.
/// </summary>
public class NewGameRunTimeCtrl : UnityEngine.MonoBehaviour
{
    public CombatDataManager combatDataManager;
    public CombatAnimationManager combatAnimationManager;
    public PlanesManager planesManager;
    /// <summary>
    /// Fight phase. ShowRound sets Stop while the round banner is up, and Win or Lose are set by
    /// methods here and consumed by LateUpdate. End is set after a result panel is shown; in End,
    /// LateUpdate's Win, Lose and both-HP-zero branches no longer fire, and the ShowEnemyEquip
    /// family ignores new drops.
    /// </summary>
    public NewGameRunTimeCtrl.GameRunTimeState gameRunTimeState;
    public BallManager ballManager;
    public HPCtrl hpCtrl;
    public SkillsCtrl skillsCtrl;
    public CardsMaster cardsMaster;
    public GoldCtrl goldCtrl;
    public AngerCtrl angerCtrl;
    public EnemyEquipCtrl enemyEquipCtrl;
    public CameraCtrl cameraCtrl;
    public BackGroundCtrl backGroundCtrl;
    public SoundsCtrl soundsCtrl;
    public RoundCtrl roundCtrl;
    public RoleSoundsManager roleSoundsManager;
    /// <summary>
    /// One-based wave number. Wave n uses enemy slots 2(n-1) and 2(n-1)+1, so round 3 uses slots 4
    /// and 5. NextEnemy raises it by one, and in Boss fights ShowRound also raises it after each
    /// banner.
    /// </summary>
    public int roundNum;
    /// <summary>
    /// Set by Resurgence. Update clears it only once no enemy is mid-attack and the player's death
    /// is no longer showing, and then revives exactly one role.
    /// </summary>
    public bool isResurgence;
    public RandomTaskManager randomTaskMgr;
    /// <summary>
    /// Counts function cards with ID 3, 6, 9 or 12 played while random task 2 is active. The
    /// running total is passed as that task's progress.
    /// </summary>
    public int functionCardCount;
    /// <summary>
    /// Begin time from the boss-entry reply, in the same second units as serTime. SetBeginBossTime
    /// lowers it by one each second while serTime stays fixed, so bossStartTime - serTime counts
    /// down to zero.
    /// </summary>
    public int bossStartTime;
    /// <summary>
    /// Server clock taken from the time reply and never advanced afterwards; it is the fixed base
    /// that SetTime and SetBeginBossTime subtract from bossStartTime.
    /// </summary>
    public int serTime;
    /// <summary>
    /// Set by ResurgenceAtBoss. Update holds the revival until combatAnimationManager reports that
    /// the boss show has ended.
    /// </summary>
    public bool resAtBoss;
    public UI_FightGuiderNew m_fightGuiderPre;
    public UI_FightGuiderNew m_fightGuider;
    public UnityEngine.GameObject m_levelUpPre;
    public UI_UpLevel m_levelUp;
    public UnityEngine.Transform UpLevelAnchor;
    public PointsCtrl pointsCtrl;
    public LoadingCtrl loadingCtrl;
    /// <summary>
    /// Step counter shared by InitData (part0 to part8) and SetNextRoundEnmeys (part1 to part5).
    /// Update runs only one of them per frame and prefers InitData. InitData leaves the counter at
    /// part1 when it finishes, and NextEnemy also resets it to part1, so the wave sequence starts
    /// from its first step.
    /// </summary>
    public NewGameRunTimeCtrl.Parts curPart;
    /// <summary>
    /// True from Init until InitData completes part8. While it is set, LateUpdate's both-HP-zero
    /// branch is also suppressed.
    /// </summary>
    public bool isInit;
    /// <summary>
    /// Set by NextEnemy and cleared by SetNextRoundEnmeys in its part5 step.
    /// </summary>
    public bool isSetNextRoundEnemys;
    public UnityEngine.GameObject loadingPic;

    /// <summary>
    /// Starting at 1 makes the first wave map to enemy slots 0 and 1.
    /// </summary>
    public NewGameRunTimeCtrl()
    {
        this.roundNum = 1;
    }

    private void Start()
    {
        return;
    }

    /// <summary>
    /// Each sequence does one step per frame, so each prefab creation lands on its own frame. A
    /// step that waits on a prefab returns without advancing and is retried on the next frame. The
    /// two revival checks below run every frame, after whichever sequence step ran.
    /// </summary>
    private void Update()
    {
        if (this.isInit)
        {
            this.InitData();
        }
        else
        {
            if (this.isSetNextRoundEnemys)
            {
                this.SetNextRoundEnmeys();
            }
        }
        // Boss revival waits for the boss show to end. It then restarts the animation manager and
        // stops its show attack, puts up the round banner and restarts the balls before reviving.
        if (this.resAtBoss)
        {
            if (this.combatAnimationManager.isBossShowEnd)
            {
                Debuger.Deb.Log("演示结束");
                this.resAtBoss = false;
                this.combatAnimationManager.ReStart();
                this.combatAnimationManager.StopShowAttack();
                this.ShowRound();
                this.ballManager.ReStartBall();
                // A dead player is revived in the slot that matches its role: Player1Resurgence or
                // Player2Resurgence, then a replayed entrance, then the slot's button hidden. A
                // role other than Player1 or Player2 revives nothing.
                if (this.combatDataManager.player.isDeath)
                {
                    if (this.combatDataManager.player.role == NewRoleCtrl.Role.Player1)
                    {
                        this.combatDataManager.Player1Resurgence();
                        this.combatDataManager.player1.SetShowCome();
                        this.combatDataManager.player1Btn.gameObject.SetActive(false);
                    }
                    else
                    {
                        if (this.combatDataManager.player.role == NewRoleCtrl.Role.Player2)
                        {
                            this.combatDataManager.Player2Resurgence();
                            this.combatDataManager.player2.SetShowCome();
                            this.combatDataManager.player2Btn.gameObject.SetActive(false);
                        }
                    }
                }
                // On this boss path the friend is checked even when the player was dead too, so
                // both slots can be revived in one pass.
                if (this.combatDataManager.player.friend != null)
                {
                    if (this.combatDataManager.player.friend.role == NewRoleCtrl.Role.Player1)
                    {
                        this.combatDataManager.Player1Resurgence();
                        this.combatDataManager.player1.SetShowCome();
                        this.combatDataManager.player1Btn.gameObject.SetActive(false);
                    }
                    else
                    {
                        if (this.combatDataManager.player.friend.role == NewRoleCtrl.Role.Player2)
                        {
                            this.combatDataManager.Player2Resurgence();
                            this.combatDataManager.player2.SetShowCome();
                            this.combatDataManager.player2Btn.gameObject.SetActive(false);
                        }
                    }
                }
                // ShowRound set Stop a few lines above, and this overrides it. Play resumes while
                // the banner is still showing, and HideRound later leaves the state alone because
                // it is no longer Stop.
                this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Start;
                // SetPrefabMsg is called again after revival, as InitData and SetNextRoundEnmeys
                // call it after assigning the role objects.
                this.combatAnimationManager.SetPrefabMsg();
            }
        }
        // The revive panel is closed on every frame this flag is set. The revival itself waits
        // until enemy1 is not attacking, the player's death animation has finished and, when there
        // is a second enemy, enemy2 is also idle.
        if (this.isResurgence)
        {
            if (this.planesManager.IsShowResurgence())
            {
                this.planesManager.HideResurgence();
            }
            if (!this.combatDataManager.enemy1.isAttacking)
            {
                if (!this.combatDataManager.player.isShowDeath)
                {
                    // The two branches below share one revival body. This one waits for enemy2 to
                    // finish attacking; the else branch covers a wave with a single enemy.
                    if (this.combatDataManager.enemy2 != null)
                    {
                        if (!this.combatDataManager.enemy2.isAttacking)
                        {
                            this.isResurgence = false;
                            this.ballManager.ReStartBall();
                            // deathNum counts revivals done through this path; the boss path above
                            // does not increase it.
                            this.combatDataManager.deathNum = this.combatDataManager.deathNum + 1;
                            // Exactly one role is revived: the player if dead, otherwise the
                            // friend if present. For example, with the player alive and the friend
                            // in slot Player2, only Player2Resurgence runs.
                            if (this.combatDataManager.player.isDeath)
                            {
                                if (this.combatDataManager.player.role == NewRoleCtrl.Role.Player1)
                                {
                                    this.combatDataManager.Player1Resurgence();
                                    this.combatDataManager.player1.SetShowCome();
                                    this.combatDataManager.player1Btn.gameObject.SetActive(false);
                                }
                                else
                                {
                                    if (this.combatDataManager.player.role == NewRoleCtrl.Role.Player2)
                                    {
                                        this.combatDataManager.Player2Resurgence();
                                        this.combatDataManager.player2.SetShowCome();
                                        this.combatDataManager.player2Btn.gameObject.SetActive(false);
                                    }
                                }
                            }
                            else
                            {
                                if (this.combatDataManager.player.friend != null)
                                {
                                    if (this.combatDataManager.player.friend.role == NewRoleCtrl.Role.Player1)
                                    {
                                        this.combatDataManager.Player1Resurgence();
                                        this.combatDataManager.player1.SetShowCome();
                                        this.combatDataManager.player1Btn.gameObject.SetActive(false);
                                    }
                                    else
                                    {
                                        if (this.combatDataManager.player.friend.role == NewRoleCtrl.Role.Player2)
                                        {
                                            this.combatDataManager.Player2Resurgence();
                                            this.combatDataManager.player2.SetShowCome();
                                            this.combatDataManager.player2Btn.gameObject.SetActive(false);
                                        }
                                    }
                                }
                            }
                            this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Start;
                            this.combatAnimationManager.SetPrefabMsg();
                        }
                    }
                    else
                    {
                        // Single-enemy wave: same revival steps as the branch above, with no
                        // enemy2 to wait for.
                        this.isResurgence = false;
                        this.ballManager.ReStartBall();
                        this.combatDataManager.deathNum = this.combatDataManager.deathNum + 1;
                        if (this.combatDataManager.player.isDeath)
                        {
                            if (this.combatDataManager.player.role == NewRoleCtrl.Role.Player1)
                            {
                                this.combatDataManager.Player1Resurgence();
                                this.combatDataManager.player1.SetShowCome();
                                this.combatDataManager.player1Btn.gameObject.SetActive(false);
                            }
                            else
                            {
                                if (this.combatDataManager.player.role == NewRoleCtrl.Role.Player2)
                                {
                                    this.combatDataManager.Player2Resurgence();
                                    this.combatDataManager.player2.SetShowCome();
                                    this.combatDataManager.player2Btn.gameObject.SetActive(false);
                                }
                            }
                        }
                        else
                        {
                            if (this.combatDataManager.player.friend != null)
                            {
                                if (this.combatDataManager.player.friend.role == NewRoleCtrl.Role.Player1)
                                {
                                    this.combatDataManager.Player1Resurgence();
                                    this.combatDataManager.player1.SetShowCome();
                                    this.combatDataManager.player1Btn.gameObject.SetActive(false);
                                }
                                else
                                {
                                    if (this.combatDataManager.player.friend.role == NewRoleCtrl.Role.Player2)
                                    {
                                        this.combatDataManager.Player2Resurgence();
                                        this.combatDataManager.player2.SetShowCome();
                                        this.combatDataManager.player2Btn.gameObject.SetActive(false);
                                    }
                                }
                            }
                        }
                        this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Start;
                        this.combatAnimationManager.SetPrefabMsg();
                    }
                }
            }
        }
        return;
    }

    /// <summary>
    /// LateUpdate runs after every Update in the frame, so it sees the state changes made this
    /// frame. Branches are tried in order: Win, Lose, both players at zero HP, then random copy
    /// task failure. At most one branch acts per frame.
    /// </summary>
    private void LateUpdate()
    {
        // Nothing is judged until combatDataManager.player exists.
        if (this.combatDataManager.player == null)
        {
            return;
        }
        if (this.gameRunTimeState == NewGameRunTimeCtrl.GameRunTimeState.Win)
        {
            // While the state is Win, balls are stopped and points cleared on every frame, and the
            // quit panel object is destroyed if it exists, until the branch reaches End.
            this.ballManager.StopBall();
            this.planesManager.DelPoints();
            if (this.planesManager.quitPlaneCtrl != null)
            {
                UnityEngine.Object.Destroy(this.planesManager.quitPlaneCtrl.gameObject);
            }
            // In Guider fights the win panel appears at once, without waiting for the fight to
            // settle.
            if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
            {
                this.planesManager.ShowWinPlane();
                this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.End;
            }
            else if (this.ballManager.curBallNum == 0 && !this.angerCtrl.isAnger && this.cardsMaster.IsCardsStop() && this.cardsMaster.effectFlag == 0
                && this.combatAnimationManager.enemy1 == null && this.combatAnimationManager.enemy2 == null && !this.combatDataManager.player.isAttacking)
            {
                // This code is reached once the fight has settled: no balls remain, anger is off,
                // cards have stopped with no effect pending, both enemy slots in the animation
                // manager are empty and the player is not attacking. Until then the check repeats
                // each frame. The panel then depends on the mode: Refine shows its progress panel,
                // Copy opens the closing dialogue, and other modes show the win panel. Boss shows
                // no panel.
                if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
                {
                    this.planesManager.ShowRefineCurrent();
                }
                else if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
                {
                    this.planesManager.ShowDialogue(false);
                }
                else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
                {
                    this.planesManager.ShowDialogue(false);
                }
                else if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss)
                {
                    this.planesManager.ShowWinPlane();
                }
                // Moving to End stops this branch from running again on later frames.
                this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.End;
            }
        }
        else if (this.gameRunTimeState == NewGameRunTimeCtrl.GameRunTimeState.Lose)
        {
            // Balls stop at once, but the lose panel waits until nothing is in flight. An absent
            // enemy counts as idle.
            this.ballManager.StopBall();
            if (this.ballManager.curBallNum == 0 && !this.angerCtrl.isAnger && this.cardsMaster.IsCardsStop() && this.cardsMaster.effectFlag == 0)
            {
                bool enemiesIdle = true;
                if (this.combatDataManager.enemy1 != null && this.combatDataManager.enemy1.isAttacking)
                {
                    enemiesIdle = false;
                }
                if (this.combatDataManager.enemy2 != null && this.combatDataManager.enemy2.isAttacking)
                {
                    enemiesIdle = false;
                }
                if (enemiesIdle)
                {
                    // Refine fights end through ShowRefineEndPlane, which also closes an open
                    // revive panel; every other mode gets the standard lose panel.
                    if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
                    {
                        this.ShowRefineEndPlane();
                    }
                    else
                    {
                        this.planesManager.ShowLosePlane();
                    }
                    this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.End;
                }
            }
        }
        else if (this.hpCtrl.currentPlayer1HP == 0 && this.hpCtrl.currentPlayer2HP == 0 && !this.isInit
            && this.gameRunTimeState != NewGameRunTimeCtrl.GameRunTimeState.End && this.cardsMaster.IsCardsStop())
        {
            // Both player HP values are zero in a state other than Win or Lose, outside setup and
            // before End. Balls are stopped once, and the mode-specific offer below waits for the
            // fight to settle.
            if (!this.ballManager.IsStopBall())
            {
                this.ballManager.StopBall();
            }
            if (this.ballManager.curBallNum == 0 && !this.angerCtrl.isAnger && this.cardsMaster.IsCardsStop() && this.cardsMaster.effectFlag == 0)
            {
                // Boss shows the boss panel once and holds it back while a boss revival is
                // pending. Plunder and Challenge switch straight to Lose, and the Lose branch
                // shows the panel on the next frame. Every other mode offers revival once, guarded
                // so the panel is not reopened on each frame.
                if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
                {
                    if (!this.planesManager.IsShowBossPlane() && !this.resAtBoss)
                    {
                        this.planesManager.ShowBossPlane();
                    }
                }
                else if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Plunder && BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Challenge)
                {
                    if (!this.isResurgence && !this.planesManager.IsShowResurgence())
                    {
                        this.planesManager.ShowResurgence();
                    }
                }
                else
                {
                    this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Lose;
                }
            }
        }
        else if (RandomCopyTaskCtrl.Instance().ifAttackEnd && !RandomCopyTaskCtrl.Instance().ifShowEndPlane && this.ballManager.curBallNum == 0
            && !this.angerCtrl.isAnger && this.cardsMaster.IsCardsStop() && this.cardsMaster.effectFlag == 0 && !this.combatDataManager.player.isAttacking
            && !this.combatAnimationManager.isStartAttack1 && !this.combatAnimationManager.isStartAttack2 && !this.combatAnimationManager.isStartAttack3)
        {
            // The task has reported that its attack ended, no end panel has been shown and
            // everything has settled. If an enemy is still present and none is attacking, the task
            // is marked failed. Presence is read from combatAnimationManager and attack flags from
            // combatDataManager; both hold the same objects, assigned in InitData and
            // SetNextRoundEnmeys.
            if (this.combatAnimationManager.enemy1 != null || this.combatAnimationManager.enemy2 != null)
            {
                bool enemyAttacking = false;
                if (this.combatAnimationManager.enemy1 != null && this.combatDataManager.enemy1.isAttacking)
                {
                    Debuger.Deb.Log(string.Empty);
                    enemyAttacking = true;
                }
                if (this.combatAnimationManager.enemy2 != null && this.combatDataManager.enemy2.isAttacking)
                {
                    enemyAttacking = true;
                }
                if (!enemyAttacking)
                {
                    RandomCopyTaskCtrl.Instance().TaskFailed();
                }
            }
        }
        return;
    }

    /// <summary>
    /// Time.timeScale is global and carries into the next scene, so it is put back to 1 here along
    /// with the speed-up flag.
    /// </summary>
    private void OnDestroy()
    {
        this.Uninit();
        PlayerDataCtrl.Instance.isAddFightSpeed = false;
        if (UnityEngine.Time.timeScale != 1f)
        {
            UnityEngine.Time.timeScale = 1f;
        }
        return;
    }

    /// <summary>
    /// isInit makes Update run InitData from the current curPart, which a new component holds at
    /// part0. Uninit removes these handlers by passing new delegates for the same methods; they
    /// match because delegate equality compares target and method.
    /// </summary>
    public void Init()
    {
        this.isInit = true;
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ChangeRoleData>(new NetworkHandlerRegistry.Handler<CMsg_GTC_ChangeRoleData>(this.CMsg_GTC_ChangeRoleDataCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_BossEnternRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_BossEnternRelt>(this.CMsg_GTC_BossEnternReltCallBack));
        return;
    }

    /// <summary>
    /// One step per call. Waiting steps return without changing curPart, so they are retried on the
    /// next frame.
    /// </summary>
    public void InitData()
    {
        switch (this.curPart)
        {
            case NewGameRunTimeCtrl.Parts.part0:
                // The loading screen is closed and its picture destroyed only if the picture still
                // exists.
                if (this.loadingPic != null)
                {
                    this.loadingCtrl.CloseLoading();
                    UnityEngine.Object.Destroy(this.loadingPic);
                }
                this.StartRandomTask();
                if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
                {
                    // Registered here for Boss fights so the reply to InitBoss's request, sent
                    // later in part7, has a handler. Uninit removes it only if currentType is
                    // still Boss at teardown.
                    NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ServersTimeRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_ServersTimeRelt>(this.CMsg_GTC_ServersTimeReltCallBack));
                }
                if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
                {
                    // Instantiate returns an Object, which is cast with as. The tutorial gets a
                    // back-reference to this controller, and the quit and SM buttons stay hidden
                    // during it.
                    this.m_fightGuider = UnityEngine.Object.Instantiate(this.m_fightGuiderPre) as UI_FightGuiderNew;
                    this.m_fightGuider.gameRunTimeCtrl = this;
                    this.m_fightGuider.Init(1);
                    this.ballManager.btnQuit.gameObject.SetActive(false);
                    this.ballManager.btnSM.gameObject.SetActive(false);
                }
                else
                {
                    Debuger.Deb.Log("————显示阻挡物");
                    this.planesManager.ShowPoints(this);
                }
                this.curPart = NewGameRunTimeCtrl.Parts.part1;
                break;

            // Player, then friend and pet, are created on separate frames.
            case NewGameRunTimeCtrl.Parts.part1:
                this.combatDataManager.ShowPlayerPrefab();
                this.curPart = NewGameRunTimeCtrl.Parts.part2;
                break;

            case NewGameRunTimeCtrl.Parts.part2:
                this.combatDataManager.ShowFriendPrefab();
                this.combatDataManager.ShowPetPrefab();
                this.curPart = NewGameRunTimeCtrl.Parts.part3;
                break;

            // Waits until each existing player has finished its own initialisation; a missing
            // player2 does not block. Enemy1 then comes from slot 2(roundNum-1), which is slot 0
            // in round 1.
            case NewGameRunTimeCtrl.Parts.part3:
                if (this.combatDataManager.player1 != null && !this.combatDataManager.player1EndInit)
                {
                    return;
                }
                if (this.combatDataManager.player2 != null && !this.combatDataManager.player2EndInit)
                {
                    return;
                }
                this.combatDataManager.SetEnemy1Prefab(2 * (this.roundNum - 1));
                this.curPart = NewGameRunTimeCtrl.Parts.part4;
                break;

            case NewGameRunTimeCtrl.Parts.part4:
                // Enemy2 comes from slot 2(roundNum-1)+1, which is slot 1 in round 1.
                this.combatDataManager.SetEnemy2Prefab(2 * (this.roundNum - 1) + 1);
                this.curPart = NewGameRunTimeCtrl.Parts.part5;
                break;

            case NewGameRunTimeCtrl.Parts.part5:
                // Waits for enemy initialisation as part3 waited for the players. The animation
                // manager then receives the same role objects and HP bars are drawn with each
                // role's hp passed twice.
                if (this.combatDataManager.enemy1 != null && !this.combatDataManager.enemy1EndInit)
                {
                    return;
                }
                if (this.combatDataManager.enemy2 != null && !this.combatDataManager.enemy2EndInit)
                {
                    return;
                }
                this.combatAnimationManager.player1 = this.combatDataManager.player1;
                this.combatAnimationManager.player2 = this.combatDataManager.player2;
                this.combatAnimationManager.enemy1 = this.combatDataManager.enemy1;
                this.combatAnimationManager.enemy2 = this.combatDataManager.enemy2;
                this.combatAnimationManager.SetPrefabMsg();
                if (this.combatDataManager.player1 != null)
                {
                    this.hpCtrl.ShowPlayer1HP(this.combatDataManager.player1.hp, this.combatDataManager.player1.hp);
                }
                if (this.combatDataManager.player2 != null)
                {
                    this.hpCtrl.ShowPlayer2HP(this.combatDataManager.player2.hp, this.combatDataManager.player2.hp);
                }
                if (this.combatDataManager.enemy1 != null)
                {
                    if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.DragonLair)
                    {
                        this.hpCtrl.ShowEnemy1HP(this.combatDataManager.enemy1.hp, this.combatDataManager.enemy1.hp);
                    }
                    else
                    {
                        // In DragonLair, BoxingDataSeting's curEnemyHP is passed as the second
                        // argument instead of the enemy's own hp.
                        this.hpCtrl.ShowEnemy1HP(this.combatDataManager.enemy1.hp, BoxingDataSeting.Instance.curEnemyHP);
                    }
                }
                if (this.combatDataManager.enemy2 != null)
                {
                    this.hpCtrl.ShowEnemy2HP(this.combatDataManager.enemy2.hp, this.combatDataManager.enemy2.hp);
                }
                // Skill and card choices are routed to this controller only from here on.
                this.skillsCtrl.chooseSkill = new SkillsCtrl.ChooseSkill(this.ChooseSkill);
                this.cardsMaster.chooseCard = new CardsMaster.ChooseCard(this.ChooseCard);
                // player1 is dereferenced directly, so it must exist by now. Enemies make their
                // entrance here except in Boss fights, where the entry reply calls SetShowCome on
                // enemy1.
                this.combatDataManager.player1.SetShowCome();
                if (this.combatDataManager.player2 != null)
                {
                    this.combatDataManager.player2.SetShowCome();
                }
                if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss)
                {
                    this.combatDataManager.enemy1.SetShowCome();
                    if (this.combatDataManager.enemy2 != null)
                    {
                        this.combatDataManager.enemy2.SetShowCome();
                    }
                }
                this.curPart = NewGameRunTimeCtrl.Parts.part6;
                break;

            case NewGameRunTimeCtrl.Parts.part6:
                // Advances once player1 and enemy1 have arrived, and player2 too when present;
                // enemy2 is checked only when there is no player2. Boss fights advance on every
                // call regardless, since the boss has not been told to enter yet.
                if (this.combatDataManager.player1.isCome && this.combatDataManager.enemy1.isCome)
                {
                    if (this.combatDataManager.player2 != null)
                    {
                        if (!this.combatDataManager.player2.isCome)
                        {
                            return;
                        }
                    }
                    else if (this.combatDataManager.enemy2 != null && !this.combatDataManager.enemy2.isCome)
                    {
                        return;
                    }
                    this.curPart = NewGameRunTimeCtrl.Parts.part7;
                }
                if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
                {
                    this.curPart = NewGameRunTimeCtrl.Parts.part7;
                }
                break;

            case NewGameRunTimeCtrl.Parts.part7:
                // Opening per mode. Ordinary fights play speech 1 and the round banner. Copy plays
                // speech 1 and opens the opening dialogue, whose end shows the banner through
                // EndStartDialogue. Boss starts the server-time exchange through InitBoss.
                if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Refine)
                {
                    if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss)
                    {
                        if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Copy)
                        {
                            this.roleSoundsManager.PlaySpeek(1, false);
                            this.ShowRound();
                        }
                        else
                        {
                            this.roleSoundsManager.PlaySpeek(1, false);
                            this.planesManager.ShowDialogue(true);
                        }
                    }
                    else
                    {
                        this.InitBoss();
                    }
                }
                else
                {
                    // Refine resumes from a stored round: roundNumEX 4 makes this round 5. The
                    // enemy slots for this first wave were already chosen in part3 and part4 with
                    // the previous roundNum.
                    if (BoxingDataSeting.Instance.roundNumEX != 0)
                    {
                        this.roundNum = BoxingDataSeting.Instance.roundNumEX + 1;
                    }
                    this.roleSoundsManager.PlaySpeek(1, false);
                    this.ShowRound();
                }
                this.curPart = NewGameRunTimeCtrl.Parts.part8;
                break;

            case NewGameRunTimeCtrl.Parts.part8:
                // Balls and skills appear only now. curPart returns to part1, the first step of
                // SetNextRoundEnmeys.
                this.ballManager.ShowBall();
                this.ballManager.Init();
                this.skillsCtrl.ShowSkill();
                this.isInit = false;
                this.curPart = NewGameRunTimeCtrl.Parts.part1;
                break;
        }
        return;
    }

    /// <summary>
    /// Started by NextEnemy, which has already raised roundNum and reset curPart to part1.
    /// </summary>
    public void SetNextRoundEnmeys()
    {
        switch (this.curPart)
        {
            case NewGameRunTimeCtrl.Parts.part1:
                // Waits while the old enemy1 still exists. When enemy1 is gone, a false return
                // from SetEnemy1Prefab means there is no enemy for that slot, so the sequence
                // jumps to part4 and declares the win. In round 3, for example, the slot asked for
                // is 4.
                if (this.combatDataManager.enemy1 == null)
                {
                    if (this.combatDataManager.SetEnemy1Prefab(2 * (this.roundNum - 1)))
                    {
                        this.curPart = NewGameRunTimeCtrl.Parts.part2;
                    }
                    else
                    {
                        this.curPart = NewGameRunTimeCtrl.Parts.part4;
                    }
                }
                break;

            case NewGameRunTimeCtrl.Parts.part2:
                // Waits while the old enemy2 exists, then fills slot 2(roundNum-1)+1; the return
                // value is not checked here.
                if (this.combatDataManager.enemy2 == null)
                {
                    this.combatDataManager.SetEnemy2Prefab(2 * (this.roundNum - 1) + 1);
                    this.curPart = NewGameRunTimeCtrl.Parts.part3;
                }
                break;

            case NewGameRunTimeCtrl.Parts.part3:
                // Unlike InitData, this step does not wait for the new enemies' init flags before
                // handing them to the animation manager and drawing full HP bars.
                this.combatAnimationManager.player1 = this.combatDataManager.player1;
                this.combatAnimationManager.player2 = this.combatDataManager.player2;
                this.combatAnimationManager.enemy1 = this.combatDataManager.enemy1;
                this.combatAnimationManager.enemy2 = this.combatDataManager.enemy2;
                this.combatAnimationManager.SetPrefabMsg();
                if (this.combatDataManager.enemy1 != null)
                {
                    this.hpCtrl.ShowEnemy1HP(this.combatDataManager.enemy1.hp, this.combatDataManager.enemy1.hp);
                }
                if (this.combatDataManager.enemy2 != null)
                {
                    this.hpCtrl.ShowEnemy2HP(this.combatDataManager.enemy2.hp, this.combatDataManager.enemy2.hp);
                }
                if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss)
                {
                    this.combatDataManager.enemy1.SetShowCome();
                    if (this.combatDataManager.enemy2 != null)
                    {
                        this.combatDataManager.enemy2.SetShowCome();
                    }
                }
                // The banner shows the raised roundNum, followed by speech 2.
                this.ShowRound();
                this.roleSoundsManager.PlaySpeek(2, false);
                this.curPart = NewGameRunTimeCtrl.Parts.part5;
                break;

            case NewGameRunTimeCtrl.Parts.part4:
                // Running out of waves completes random task 4 with progress 1 and cancels its
                // countdown. Every random task is then marked ended before the win.
                if (BoxingDataSeting.Instance.isTriggerRandomTask)
                {
                    if (BoxingDataSeting.Instance.currentRandomTaskID == 4)
                    {
                        this.randomTaskMgr.CalcCurrentRandomTaskProgress(1);
                        this.randomTaskMgr.ranTaskPanel.CancelCountDwonTime();
                    }
                }
                this.randomTaskMgr.isRandomTaskEnd = true;
                this.Win();
                this.curPart = NewGameRunTimeCtrl.Parts.part5;
                break;

            case NewGameRunTimeCtrl.Parts.part5:
                // Finishes the sequence and leaves curPart at part1 for the next NextEnemy.
                this.isSetNextRoundEnemys = false;
                this.curPart = NewGameRunTimeCtrl.Parts.part1;
                break;
        }
        return;
    }

    public void Uninit()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_BossEnternRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_BossEnternRelt>(this.CMsg_GTC_BossEnternReltCallBack));
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ChangeRoleData>(new NetworkHandlerRegistry.Handler<CMsg_GTC_ChangeRoleData>(this.CMsg_GTC_ChangeRoleDataCallBack));
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
        {
            NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ServersTimeRelt>(new NetworkHandlerRegistry.Handler<CMsg_GTC_ServersTimeRelt>(this.CMsg_GTC_ServersTimeReltCallBack));
        }
        // Copy and DragonLair keep their BoxingDataSeting data when the scene ends; other modes
        // clear it.
        if ((BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Copy) && (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.DragonLair))
        {
            BoxingDataSeting.Instance.ClearData();
        }
        return;
    }

    /// <summary>
    /// Starts the copy task in Copy mode, then restarts the balls and shows the first round banner,
    /// which part7 skipped for Copy.
    /// </summary>
    public void EndStartDialogue()
    {
        Debuger.Deb.Log("对话结束");
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
        {
            RandomCopyTaskCtrl.Instance().OnTaskStart();
        }
        this.ballManager.ReStartBall();
        this.ShowRound();
        return;
    }

    public void EndWinDialogue()
    {
        this.planesManager.ShowWinPlane();
        return;
    }

    /// <summary>
    /// State Stop holds the fight while the banner shows. InvokeRepeating schedules HideRound after
    /// 2 seconds, and HideRound cancels the repeat on its first run. In Boss fights roundNum rises
    /// after it is displayed, so the banner shows 1 and roundNum becomes 2.
    /// </summary>
    public void ShowRound()
    {
        this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Stop;
        this.roundCtrl.gameObject.SetActive(true);
        this.roundCtrl.ShowNumber(this.roundNum);
        base.InvokeRepeating("HideRound", 2f, 2f);
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
        {
            this.roundNum = this.roundNum + 1;
        }
        return;
    }

    /// <summary>
    /// Because CancelInvoke by name drops every pending repeat, a second ShowRound within two
    /// seconds still ends with a single HideRound call.
    /// </summary>
    public void HideRound()
    {
        // The banner's pause ends; a wave that fell while it showed keeps its Win or Lose.
        if (this.gameRunTimeState == NewGameRunTimeCtrl.GameRunTimeState.Stop)
        {
            this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Start;
        }
        this.ballManager.ReStartBall();
        this.roundCtrl.gameObject.SetActive(false);
        base.CancelInvoke("HideRound");
        return;
    }

    /// <summary>
    /// Loading this scene by name destroys this component, so OnDestroy unregisters the handlers
    /// and resets timeScale.
    /// </summary>
    public void ReStart()
    {
        UnityEngine.Application.LoadLevel("LoadingTo2");
        return;
    }

    /// <summary>
    /// The names carry Unity's (Clone) suffix from Instantiate: Blue maps to 1, Purple to 2 and Red
    /// to 3. Any other name falls back to the skill number currently held by angerCtrl.
    /// </summary>
    public void ChooseCard(string skillName, int cardID, int num)
    {
        int skillNum = 0;
        switch (skillName)
        {
            case "Blue(Clone)":
                skillNum = 1;
                break;
            case "Purple(Clone)":
                skillNum = 2;
                break;
            case "Red(Clone)":
                skillNum = 3;
                break;
        }
        if (skillNum == 0)
        {
            skillNum = this.angerCtrl.CurSkillNum;
        }
        this.combatAnimationManager.SaveEnemysAttack(skillNum);
        // In Challenge and Plunder, a roll from 0 to 99 sets the enemies' hit count. With
        // Parameter31 0.5, Parameter32 0.3, talentFightingRate_2 10 and talentFightingRate_5 5,
        // the thresholds are 35 and 75. Rolls 0 to 34 give 1 hit, rolls 35 to 74 give 2, and rolls
        // 75 to 99 give 3.
        if ((BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Challenge) || (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Plunder))
        {
            int roll = UnityEngine.Random.Range(0, 100);
            if (roll < PlayerDataCtrl.Instance.parameterTemplate.Parameter31 * 100f - BoxingDataSeting.Instance.enemyRoleMessages.talentFightingRate_2 - BoxingDataSeting.Instance.enemyRoleMessages.talentFightingRate_5)
            {
                this.combatDataManager.SaveEnemy1HitNum(skillNum, 1);
                this.combatDataManager.SaveEnemy2HitNum(skillNum, 1);
            }
            else
            {
                if (roll < ((PlayerDataCtrl.Instance.parameterTemplate.Parameter31 + PlayerDataCtrl.Instance.parameterTemplate.Parameter32)*100f - BoxingDataSeting.Instance.enemyRoleMessages.talentFightingRate_5))
                {
                    this.combatDataManager.SaveEnemy1HitNum(skillNum, 2);
                    this.combatDataManager.SaveEnemy2HitNum(skillNum, 2);
                }
                else
                {
                    this.combatDataManager.SaveEnemy1HitNum(skillNum, 3);
                    this.combatDataManager.SaveEnemy2HitNum(skillNum, 3);
                }
            }
        }
        // Cards 1 to 3 set the player's DPS and attack with the card's data; any other card
        // attacks with no card data (ID 0, count 0).
        if (((cardID != 1) && (cardID != 2)) && (cardID != 3))
        {
            this.combatAnimationManager.StartAttack(skillNum, false, 0, 0);
        }
        else
        {
            this.combatDataManager.SetPlayerRealingDPS(skillNum, cardID, num);
            this.combatAnimationManager.StartAttack(skillNum, true, cardID, num);
        }
        // Once the fight is decided, card bonuses are skipped. LateUpdate waits for effectFlag to
        // be 0 before ending, so both paths take one off it for the card just played.
        if (((this.gameRunTimeState == NewGameRunTimeCtrl.GameRunTimeState.Lose) || (this.gameRunTimeState == NewGameRunTimeCtrl.GameRunTimeState.Win)) || (this.gameRunTimeState == NewGameRunTimeCtrl.GameRunTimeState.End))
        {
            this.cardsMaster.effectFlag = this.cardsMaster.effectFlag - 1;
        }
        else
        {
            // IDs come in threes: 4 to 6 heal and first revive any dead player, 7 to 9 add gold,
            // and 10 to 12 add anger. The last ID of each group, and card 3, counts toward random
            // task 2.
            if (((cardID == 4) || (cardID == 5)) || (cardID == 6))
            {
                this.PlayerDeathAddHP();
                this.hpCtrl.AddHPByCard(cardID, skillNum, num);
            }
            if (((cardID == 7) || (cardID == 8)) || (cardID == 9))
            {
                this.goldCtrl.CardAddGold(skillNum, cardID, num);
            }
            if (((cardID == 10) || (cardID == 11)) || (cardID == 12))
            {
                this.angerCtrl.AddAngerByCard(skillNum, cardID);
            }
            if ((((cardID == 3) || (cardID == 6)) || (cardID == 9)) || (cardID == 12))
            {
                if (BoxingDataSeting.Instance.isTriggerRandomTask)
                {
                    if (BoxingDataSeting.Instance.currentRandomTaskID == 2)
                    {
                        this.functionCardCount = this.functionCardCount + 1;
                        this.randomTaskMgr.CalcCurrentRandomTaskProgress(this.functionCardCount);
                    }
                }
            }
            this.cardsMaster.effectFlag = this.cardsMaster.effectFlag - 1;
        }
        return;
    }

    /// <summary>
    /// Each dead player is reinitialised and made to re-enter. If the revive panel is open, it is
    /// closed and play set back to Start. The balls restart whether or not anyone was dead.
    /// </summary>
    public void PlayerDeathAddHP()
    {
        if (this.combatDataManager.player1 != null)
        {
            if (this.combatDataManager.player1.isDeath)
            {
                this.combatDataManager.player1.Init();
                this.combatDataManager.player1.SetShowCome();
            }
        }
        if (this.combatDataManager.player2 != null)
        {
            if (this.combatDataManager.player2.isDeath)
            {
                this.combatDataManager.player2.Init();
                this.combatDataManager.player2.SetShowCome();
            }
        }
        if (this.planesManager.IsShowResurgence())
        {
            this.planesManager.HideResurgence();
            this.ballManager.ReStartBall();
            this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Start;
        }
        this.ballManager.ReStartBall();
        return;
    }

    /// <summary>
    /// The skill number goes to both the ball manager and the anger control.
    /// </summary>
    public void ChooseSkill(int num)
    {
        this.ballManager.ChooseBall(num);
        this.angerCtrl.ChooseSkill(num);
        return;
    }

    /// <summary>
    /// Drops are ignored after the fight has ended and when the item ID is 0; ShowPet and
    /// ShowPetParts follow the same rule.
    /// </summary>
    public void ShowEnemyEquip(SEquipItem equipData)
    {
        if (this.gameRunTimeState != NewGameRunTimeCtrl.GameRunTimeState.End)
        {
            if (equipData.m_unItemID != 0)
            {
                this.enemyEquipCtrl.ShowBox(equipData);
            }
        }
        return;
    }

    public void ShowPet(SPetInfo equipData)
    {
        if (this.gameRunTimeState != NewGameRunTimeCtrl.GameRunTimeState.End)
        {
            if (equipData.m_uID != 0)
            {
                this.enemyEquipCtrl.ShowPet(equipData);
            }
        }
        return;
    }

    public void ShowPetParts(SItemInfo equipData)
    {
        if (this.gameRunTimeState != NewGameRunTimeCtrl.GameRunTimeState.End)
        {
            if (equipData.m_unItemID != 0)
            {
                this.enemyEquipCtrl.ShowPetParts(equipData);
            }
        }
        return;
    }

    /// <summary>
    /// Outside Challenge and Plunder, this moves to the next wave: roundNum rises,
    /// SetNextRoundEnmeys starts from part1, and the balls stop until the new wave's banner closes.
    /// Challenge and Plunder have a single wave, so this wins at once.
    /// </summary>
    public void NextEnemy()
    {
        if ((BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Challenge) && (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Plunder))
        {
            Debuger.Deb.Log("出现下一个怪");
            this.roundNum = this.roundNum + 1;
            this.isSetNextRoundEnemys = true;
            this.curPart = NewGameRunTimeCtrl.Parts.part1;
            this.ballManager.StopBall();
        }
        else
        {
            Debuger.Deb.Log("Win2");
            this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Win;
        }
        return;
    }

    /// <summary>
    /// Only raises the flag; Update performs the revival once enemy attacks and the death animation
    /// are over.
    /// </summary>
    public void Resurgence()
    {
        this.isResurgence = true;
        return;
    }

    public void ResurgenceAtBoss()
    {
        this.resAtBoss = true;
        return;
    }

    /// <summary>
    /// LateUpdate turns this state into the result panel once the fight settles.
    /// </summary>
    public void Win()
    {
        this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Win;
        return;
    }

    /// <summary>
    /// The fight is lost only when player1 is dead and player2 is missing or also dead; otherwise
    /// the balls restart and play continues.
    /// </summary>
    public void Lose()
    {
        if (!this.combatDataManager.player1.isDeath)
        {
            this.ballManager.ReStartBall();
        }
        else
        {
            if (this.combatDataManager.player2 != null)
            {
                if (!this.combatDataManager.player2.isDeath)
                {
                    this.ballManager.ReStartBall();
                }
                else
                {
                    this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Lose;
                }
            }
            else
            {
                this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Lose;
            }
        }
        return;
    }

    /// <summary>
    /// Outside Boss fights, quitting shows the lose panel at once. In a Boss fight it takes two
    /// calls. The first shows the boss panel, kills both players and draws their HP bars at 0. The
    /// second, made while that panel is shown, reports the gold totals, ends the fight and returns
    /// to the levels state.
    /// </summary>
    public void ImmediateLose()
    {
        Debuger.Deb.Log("立即退出");
        if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss)
        {
            this.planesManager.ShowLosePlane();
            this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.End;
        }
        else
        {
            if (this.planesManager.IsShowBossPlane())
            {
                Debuger.Deb.Log("——— Boss 战斗退出");
                Debuger.Deb.Log(string.Concat(new object[] { "花费总和：", 
                    this.goldCtrl.totalUseGold, 
                    "，收入总和：",
                    this.goldCtrl.totalPlayerHitEnemyGold }));
                // The spent and earned gold totals are sent to the server as unsigned counts
                // before leaving the fight.
                CMsg_CTG_BossGoldReq goldReq = new CMsg_CTG_BossGoldReq();
                goldReq.m_unGetGold = (uint)this.goldCtrl.totalPlayerHitEnemyGold;
                goldReq.m_unUsedGold = (uint)this.goldCtrl.totalUseGold;
                NetworkMaster.Instance.SendMsg(goldReq);
                this.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.End;
                GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
            }
            else
            {
                Debuger.Deb.Log("没显示boss面板");
                this.planesManager.ShowBossPlane();
                this.combatDataManager.player1.Death();
                if (this.combatDataManager.player2 != null)
                {
                    this.combatDataManager.player2.Death();
                    this.hpCtrl.ShowPlayer2HP(this.combatDataManager.player2.hp, 0f);
                }
                this.hpCtrl.ShowPlayer1HP(this.combatDataManager.player1.hp, 0f);
            }
        }
        return;
    }

    /// <summary>
    /// Shows the Refine end panel and stops the balls, closing the revive panel if it is open.
    /// </summary>
    public void ShowRefineEndPlane()
    {
        this.planesManager.ShowRefineEnd();
        this.ballManager.StopBall();
        if (this.planesManager.IsShowResurgence())
        {
            this.planesManager.HideResurgence();
        }
        return;
    }

    public void BuyGold(int num)
    {
        this.goldCtrl.BuyGold(num);
        return;
    }

    /// <summary>
    /// Hit numbers are saved only for players that have made their entrance.
    /// </summary>
    public void SetHitNum(int skillNum, int cardID, int num)
    {
        if (this.combatDataManager.player1 != null)
        {
            if (this.combatDataManager.player1.isCome)
            {
                this.combatDataManager.SavePlayer1HitNum(skillNum, cardID, num);
            }
        }
        if (this.combatDataManager.player2 != null)
        {
            if (this.combatDataManager.player2.isCome)
            {
                this.combatDataManager.SavePlayer2HitNum(skillNum, cardID, num);
            }
        }
        return;
    }

    public void QuitCombat()
    {
        this.planesManager.ShowQuitPlane();
        return;
    }

    /// <summary>
    /// Takes the seconds left (num - serTime, floored at 0) and formats them as HH:MM:SS within one
    /// day. 3725 becomes 01:02:05. Whole days are dropped, so 90000 becomes 01:00:00.
    /// </summary>
    private string SetTime(int num)
    {
        num -= this.serTime;
        if (num < 0)
        {
            num = 0;
        }
        return Convert.ToInt16(num % 86400 / 3600).ToString("D2") + ":" + Convert.ToInt16(num % 86400 % 3600 / 60).ToString("D2") + ":" + Convert.ToInt16(num % 86400 % 3600 % 60).ToString("D2");
    }

    /// <summary>
    /// Called once a second by the InvokeRepeating set in the boss-entry callback. The time is
    /// lowered before it is shown. At zero the start button appears, the boss object is re-enabled,
    /// the repeat is cancelled and boss HP polling begins.
    /// </summary>
    public void SetBeginBossTime()
    {
        this.bossStartTime = this.bossStartTime - 1;
        this.planesManager.bossCtrl.SetBeginBossTime(this.SetTime(this.bossStartTime));
        int remaining = this.bossStartTime - this.serTime;
        if (remaining < 0)
        {
            remaining = 0;
        }
        if (remaining == 0)
        {
            this.planesManager.bossCtrl.ShowStartButton();
            this.planesManager.bossCtrl.HideGetStartTime();
            this.combatDataManager.enemy1.gameObject.SetActive(true);
            if (base.IsInvoking("SetBeginBossTime"))
            {
                base.CancelInvoke("SetBeginBossTime");
            }
            if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
            {
                this.hpCtrl.StartGetBossHP();
            }
        }
        return;
    }

    /// <summary>
    /// Starts a reply chain: this time request leads to the time callback, which sends the entry
    /// request, whose reply is handled by CMsg_GTC_BossEnternReltCallBack.
    /// </summary>
    public void InitBoss()
    {
        Debuger.Deb.Log("InitBoss");
        this.planesManager.ShowBossPlane();
        this.planesManager.bossCtrl.StartTimeSet();
        this.planesManager.bossCtrl.HideTime();
        CMsg_CTG_ServersTimeReq timeReq = new CMsg_CTG_ServersTimeReq();
        NetworkMaster.Instance.SendMsg(timeReq);
        return;
    }

    public void GetBossHP()
    {
        this.hpCtrl.GetBossHP();
        return;
    }

    /// <summary>
    /// Copy, Refine and Guider always count as gold modes, and Boss counts only when includeBoss is
    /// true. Direct player hits on enemies therefore pay gold in Boss fights, but the extra damage
    /// below does not.
    /// </summary>
    private bool IsGoldType(bool includeBoss)
    {
        BoxingDataSeting.BoxingType type = BoxingDataSeting.Instance.currentType;
        return type == BoxingDataSeting.BoxingType.Copy
            || (includeBoss && type == BoxingDataSeting.BoxingType.Boss)
            || type == BoxingDataSeting.BoxingType.Refine
            || type == BoxingDataSeting.BoxingType.Guider;
    }

    /// <summary>
    /// curRole is the role that loses HP and roleHit is the role that dealt the hit. Outside Boss
    /// fights the attacker's GongJian rate heals the attacker. The victim's Qishi rate heals the
    /// victim if alive, and the victim's KuangZhan rate deals extra damage back to the attacker.
    /// With num 200 and rates of 10, 5 and 15, the attacker heals 20, the victim heals 10 and the
    /// attacker takes 30. Integer division truncates, so num 9 at rate 10 yields 0.
    /// </summary>
    public void GetHit(int num, NewRoleCtrl.Role roleHit, NewRoleCtrl.Role curRole)
    {
        bool notBoss = BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss;
        switch (curRole)
        {
            case NewRoleCtrl.Role.Player1:
                if (roleHit == NewRoleCtrl.Role.Player2)
                {
                    this.hpCtrl.Player1DelHP(num);
                    if (notBoss && this.combatDataManager.player2.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddPlayer2HP(num * this.combatDataManager.player2.talentGongJianTalentRate / 100);
                    }
                }
                else if (roleHit == NewRoleCtrl.Role.Enemy1)
                {
                    this.hpCtrl.Player1DelHP(num);
                    if (notBoss && this.combatDataManager.enemy1.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddEnemy1HP(num * this.combatDataManager.enemy1.talentGongJianTalentRate / 100);
                    }
                }
                else if (roleHit == NewRoleCtrl.Role.Enemy2)
                {
                    this.hpCtrl.Player1DelHP(num);
                    if (notBoss && this.combatDataManager.enemy2.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddEnemy2HP(num * this.combatDataManager.enemy2.talentGongJianTalentRate / 100);
                    }
                }
                if (notBoss)
                {
                    if (!this.combatDataManager.player1.isDeath && this.combatDataManager.player1.talentQishiTalentRate > 0)
                    {
                        this.hpCtrl.AddPlayer1HP(num * this.combatDataManager.player1.talentQishiTalentRate / 100);
                    }
                    if (this.combatDataManager.player1.talentKuangZhanTalentRate > 0)
                    {
                        int extraDamage = num * this.combatDataManager.player1.talentKuangZhanTalentRate / 100;
                        if (roleHit == NewRoleCtrl.Role.Player2)
                        {
                            this.hpCtrl.Player2DelHP(extraDamage);
                        }
                        else if (roleHit == NewRoleCtrl.Role.Enemy1)
                        {
                            // The value returned by Enemy1DelHP, not extraDamage, is what earns
                            // gold.
                            int dealt = this.hpCtrl.Enemy1DelHP(extraDamage);
                            if (this.IsGoldType(false))
                            {
                                this.goldCtrl.player1HitEnemyAddGold(dealt, this.combatDataManager.enemy1.hp, NewRoleCtrl.Role.Enemy1);
                            }
                        }
                        else if (roleHit == NewRoleCtrl.Role.Enemy2)
                        {
                            int dealt = this.hpCtrl.Enemy2DelHP(extraDamage);
                            if (this.IsGoldType(false))
                            {
                                this.goldCtrl.player1HitEnemyAddGold(dealt, this.combatDataManager.enemy2.hp, NewRoleCtrl.Role.Enemy2);
                            }
                        }
                    }
                }
                break;

            case NewRoleCtrl.Role.Player2:
                if (roleHit == NewRoleCtrl.Role.Player1)
                {
                    this.hpCtrl.Player2DelHP(num);
                    if (notBoss && this.combatDataManager.player1.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddPlayer1HP(num * this.combatDataManager.player1.talentGongJianTalentRate / 100);
                    }
                }
                else if (roleHit == NewRoleCtrl.Role.Enemy1)
                {
                    this.hpCtrl.Player2DelHP(num);
                    if (notBoss && this.combatDataManager.enemy1.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddEnemy1HP(num * this.combatDataManager.enemy1.talentGongJianTalentRate / 100);
                    }
                }
                else if (roleHit == NewRoleCtrl.Role.Enemy2)
                {
                    this.hpCtrl.Player2DelHP(num);
                    if (notBoss && this.combatDataManager.enemy2.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddEnemy2HP(num * this.combatDataManager.enemy2.talentGongJianTalentRate / 100);
                    }
                }
                if (notBoss)
                {
                    if (!this.combatDataManager.player2.isDeath && this.combatDataManager.player2.talentQishiTalentRate > 0)
                    {
                        this.hpCtrl.AddPlayer2HP(num * this.combatDataManager.player2.talentQishiTalentRate / 100);
                    }
                    if (this.combatDataManager.player2.talentKuangZhanTalentRate > 0)
                    {
                        int extraDamage = num * this.combatDataManager.player2.talentKuangZhanTalentRate / 100;
                        if (roleHit == NewRoleCtrl.Role.Player1)
                        {
                            this.hpCtrl.Player1DelHP(extraDamage);
                        }
                        else if (roleHit == NewRoleCtrl.Role.Enemy1)
                        {
                            int dealt = this.hpCtrl.Enemy1DelHP(extraDamage);
                            if (this.IsGoldType(false))
                            {
                                this.goldCtrl.player2HitEnemyAddGold(dealt, this.combatDataManager.enemy1.hp, NewRoleCtrl.Role.Enemy1);
                            }
                        }
                        else if (roleHit == NewRoleCtrl.Role.Enemy2)
                        {
                            int dealt = this.hpCtrl.Enemy2DelHP(extraDamage);
                            if (this.IsGoldType(false))
                            {
                                this.goldCtrl.player2HitEnemyAddGold(dealt, this.combatDataManager.enemy2.hp, NewRoleCtrl.Role.Enemy2);
                            }
                        }
                    }
                }
                break;

            // Gold is paid only when a player hits an enemy; an enemy hitting the other enemy only
            // moves HP.
            case NewRoleCtrl.Role.Enemy1:
                if (roleHit == NewRoleCtrl.Role.Player1)
                {
                    int dealt = this.hpCtrl.Enemy1DelHP(num);
                    if (this.IsGoldType(true))
                    {
                        this.goldCtrl.player1HitEnemyAddGold(dealt, this.combatDataManager.enemy1.hp, NewRoleCtrl.Role.Enemy1);
                    }
                    if (notBoss && this.combatDataManager.player1.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddPlayer1HP(num * this.combatDataManager.player1.talentGongJianTalentRate / 100);
                    }
                }
                else if (roleHit == NewRoleCtrl.Role.Player2)
                {
                    int dealt = this.hpCtrl.Enemy1DelHP(num);
                    if (this.IsGoldType(true))
                    {
                        this.goldCtrl.player2HitEnemyAddGold(dealt, this.combatDataManager.enemy1.hp, NewRoleCtrl.Role.Enemy1);
                    }
                    if (notBoss && this.combatDataManager.player2.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddPlayer2HP(num * this.combatDataManager.player2.talentGongJianTalentRate / 100);
                    }
                }
                else if (roleHit == NewRoleCtrl.Role.Enemy2)
                {
                    this.hpCtrl.Enemy1DelHP(num);
                    if (notBoss && this.combatDataManager.enemy2.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddEnemy2HP(num * this.combatDataManager.enemy2.talentGongJianTalentRate / 100);
                    }
                }
                if (notBoss)
                {
                    if (!this.combatDataManager.enemy1.isDeath && this.combatDataManager.enemy1.talentQishiTalentRate > 0)
                    {
                        this.hpCtrl.AddEnemy1HP(num * this.combatDataManager.enemy1.talentQishiTalentRate / 100);
                    }
                    if (this.combatDataManager.enemy1.talentKuangZhanTalentRate > 0)
                    {
                        int extraDamage = num * this.combatDataManager.enemy1.talentKuangZhanTalentRate / 100;
                        if (roleHit == NewRoleCtrl.Role.Player1)
                        {
                            this.hpCtrl.Player1DelHP(extraDamage);
                        }
                        else if (roleHit == NewRoleCtrl.Role.Player2)
                        {
                            this.hpCtrl.Player2DelHP(extraDamage);
                        }
                        else if (roleHit == NewRoleCtrl.Role.Enemy2)
                        {
                            this.hpCtrl.Enemy2DelHP(extraDamage);
                        }
                    }
                }
                break;

            case NewRoleCtrl.Role.Enemy2:
                if (roleHit == NewRoleCtrl.Role.Player1)
                {
                    int dealt = this.hpCtrl.Enemy2DelHP(num);
                    if (this.IsGoldType(true))
                    {
                        this.goldCtrl.player1HitEnemyAddGold(dealt, this.combatDataManager.enemy2.hp, NewRoleCtrl.Role.Enemy2);
                    }
                    if (notBoss && this.combatDataManager.player1.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddPlayer1HP(num * this.combatDataManager.player1.talentGongJianTalentRate / 100);
                    }
                }
                else if (roleHit == NewRoleCtrl.Role.Player2)
                {
                    int dealt = this.hpCtrl.Enemy2DelHP(num);
                    if (this.IsGoldType(true))
                    {
                        this.goldCtrl.player2HitEnemyAddGold(dealt, this.combatDataManager.enemy2.hp, NewRoleCtrl.Role.Enemy2);
                    }
                    if (notBoss && this.combatDataManager.player2.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddPlayer2HP(num * this.combatDataManager.player2.talentGongJianTalentRate / 100);
                    }
                }
                else if (roleHit == NewRoleCtrl.Role.Enemy1)
                {
                    this.hpCtrl.Enemy2DelHP(num);
                    if (notBoss && this.combatDataManager.enemy1.talentGongJianTalentRate > 0)
                    {
                        this.hpCtrl.AddEnemy1HP(num * this.combatDataManager.enemy1.talentGongJianTalentRate / 100);
                    }
                }
                if (notBoss)
                {
                    if (!this.combatDataManager.enemy2.isDeath && this.combatDataManager.enemy2.talentQishiTalentRate > 0)
                    {
                        this.hpCtrl.AddEnemy2HP(num * this.combatDataManager.enemy2.talentQishiTalentRate / 100);
                    }
                    if (this.combatDataManager.enemy2.talentKuangZhanTalentRate > 0)
                    {
                        int extraDamage = num * this.combatDataManager.enemy2.talentKuangZhanTalentRate / 100;
                        if (roleHit == NewRoleCtrl.Role.Player1)
                        {
                            this.hpCtrl.Player1DelHP(extraDamage);
                        }
                        else if (roleHit == NewRoleCtrl.Role.Enemy1)
                        {
                            this.hpCtrl.Enemy1DelHP(extraDamage);
                        }
                        else if (roleHit == NewRoleCtrl.Role.Player2)
                        {
                            this.hpCtrl.Player2DelHP(extraDamage);
                        }
                    }
                }
                break;
        }
        return;
    }

    /// <summary>
    /// The server time is stored before the entry request goes out, so serTime is set by the time
    /// the entry reply starts the countdown.
    /// </summary>
    private void CMsg_GTC_ServersTimeReltCallBack(string peerId, CMsg_GTC_ServersTimeRelt message)
    {
        this.serTime = (int)message.m_unServersTime;
        CMsg_CTG_BossEnternReq enterReq = new CMsg_CTG_BossEnternReq();
        NetworkMaster.Instance.SendMsg(enterReq);
        return;
    }

    public void CMsg_GTC_BossEnternReltCallBack(string peerId, CMsg_GTC_BossEnternRelt message)
    {
        // Any result other than 1 means the boss cannot be fought yet. The countdown is shown, the
        // start button and boss object are hidden, and SetBeginBossTime ticks each second from the
        // reply's begin time.
        if (message.m_uResult != 1)
        {
            this.planesManager.bossCtrl.ShowGetStartTime();
            this.planesManager.bossCtrl.HideStartButton();
            this.combatDataManager.enemy1.gameObject.SetActive(false);
            base.InvokeRepeating("SetBeginBossTime", 0f, 1f);
            this.bossStartTime = (int)message.m_unBeginTime;
        }
        else
        {
            // On result 1 the boss enters if alive. A non-zero BoxingDataSeting.time shows the
            // revive timer and death state; otherwise the start button appears. Boss HP polling
            // then starts.
            if (!this.combatDataManager.enemy1.isDeath)
            {
                this.combatDataManager.enemy1.SetShowCome();
            }
            if (BoxingDataSeting.Instance.time != 0)
            {
                this.planesManager.bossCtrl.StartTimeSet();
                this.planesManager.bossCtrl.ShowResurgenceTime();
                this.planesManager.bossCtrl.ShowDeathState();
            }
            else
            {
                this.planesManager.bossCtrl.ShowStartButton();
            }
            this.planesManager.bossCtrl.HideGetStartTime();
            if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
            {
                this.hpCtrl.StartGetBossHP();
            }
        }
        return;
    }

    private void CMsg_GTC_ChangeRoleDataCallBack(string peerId, CMsg_GTC_ChangeRoleData message)
    {
        // Only change type 1 is handled. The level-up popup is created once under this object at
        // UpLevelAnchor's position and reused for later messages.
        if (message.m_stRoleDataChange.m_eChangeType == 1)
        {
            if (this.m_levelUp == null)
            {
                UnityEngine.GameObject levelUpObject = UnityEngine.Object.Instantiate(this.m_levelUpPre, this.UpLevelAnchor.position, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
                this.m_levelUp = levelUpObject.GetComponent<UI_UpLevel>();
                this.m_levelUp.transform.parent = base.transform;
            }
            this.m_levelUp.SetData(Convert.ToInt32(message.m_stRoleDataChange.m_unValue));
        }
        return;
    }

    public void StartRandomTask()
    {
        Debuger.Deb.Log("start random Task");
        // Copy mode passes its difficulty state and copy ID to the task controller; every other
        // mode passes zeros.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
        {
            RandomCopyTaskCtrl.Instance().SetData(PlayerDataCtrl.Instance.copyDiffStateID, (uint)BoxingDataSeting.Instance.CopyID, this);
        }
        else
        {
            RandomCopyTaskCtrl.Instance().SetData(0, 0u, this);
        }
        return;
    }

    public enum GameRunTimeState
    {
        Start,
        Stop,
        Win,
        Lose,
        End
    }

    /// <summary>
    /// In this class only part0 to part8 are used, by the two stepped sequences.
    /// </summary>
    public enum Parts
    {
        part0,
        part1,
        part2,
        part3,
        part4,
        part5,
        part6,
        part7,
        part8,
        part9,
        part10,
        part11,
        part12,
        part13,
        part14,
        part15,
        part16
    }
}
