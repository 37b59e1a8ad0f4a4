/*
 * Runs the turn-based fight animation as a set of small state machines that Update advances one
 * step per frame. Each player or enemy skill arrives through StartAttack or SaveEnemysAttack and
 * is queued per role. One of three sequences is then chosen: both players against the enemies, one
 * player against the enemies, or the enemies attacking first. Every role waits on isCome and
 * isAttacking of its role controller, and the second attacker of a side is delayed with Invoke by
 * method name. All three sequences and the boss showcase share the single attackPart step counter,
 * so each start, stop and reset puts it back to part1. Death and ReStart end the sequences once a
 * whole side has died.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Many reads of player1, enemy1 and the four name labels have no null check, so these must be
/// assigned before Update first runs.
/// </summary>
public class CombatAnimationManager :  MonoBehaviour {
    /// <summary>
    /// Supplies the fight state, the hit-count displays whose values are handed to roles as hitDPS,
    /// the combat data and the tutorial guider.
    /// </summary>
    public NewGameRunTimeCtrl gameRunTimeCtrl;

    //防人物模型
    public NewRoleCtrl player1;
    public NewRoleCtrl player2;
    public NewRoleCtrl enemy1;
    public NewRoleCtrl enemy2;

    /// <summary>
    /// Each label is shown when its role starts an attack in a sequence. It is hidden when the
    /// sequence moves past that role's turn, or by ReStart.
    /// </summary>
    public GameObject player1Name;
    public GameObject player2Name;
    public GameObject enemy1Name;
    public GameObject enemy2Name;

    //死亡敌人
    public uint[] enemyDeathID = new uint[10];

    //boss转换形态演示动画
    public NewRoleCtrl other;
    /// <summary>
    /// Stays false from the first step of the boss showcase until the temporary role is destroyed
    /// in its last step or the showcase is stopped.
    /// </summary>
    public bool isBossShowEnd = true;

    /// <summary>
    /// Set while the two-player sequence StartAttack1 is active. Update runs at most one of the
    /// three sequences per frame, in the priority order 1, 2, 3.
    /// </summary>
    public bool isStartAttack1 = false;
    /// <summary>
    /// Set while the single-player sequence StartAttack2 is active.
    /// </summary>
    public bool isStartAttack2 = false;
    /// <summary>
    /// Set while the enemy-first sequence StartAttack3 is active.
    /// </summary>
    public bool isStartAttack3 = false;
    /// <summary>
    /// While true, Update runs only the boss showcase and none of the three sequences. Only
    /// StopShowAttack clears it.
    /// </summary>
    bool isStartAttack4 = false;

    //队列中的技能释放顺序
    private List<int> savePlayer1Skill = new List<int>();
    /// <summary>
    /// This list and the one above hold skills queued by StartAttack for each arrived player.
    /// SetPlayer1SkillNum and SetPlayer2SkillNum reduce a list to one skill number and clear it.
    /// </summary>
    private List<int> savePlayer2Skill = new List<int>();

    /// <summary>
    /// The enemy lists are filled only by SaveEnemysAttack, which adds every skill to both lists.
    /// </summary>
    private List<int> saveEnemy1Skill = new List<int>();
    private List<int> saveEnemy2Skill = new List<int>();


    //释放技能间隔
    public float time = 0.5f;

    /// <summary>
    /// Next free slot in enemyDeathID. It is only incremented, in Death.
    /// </summary>
    private int indexDeath = 0;

    /// <summary>
    /// One step counter shared by all three sequences and the showcase. Switching between them must
    /// reset it to part1, and StartAttack, ReStart, StartShowAttack, StopShowAttack and every
    /// sequence end do so.
    /// </summary>
    private AttackPart attackPart = AttackPart.part1;

    /// <summary>
    /// Skill numbers last chosen for each role and passed to that role's StartAttack.
    /// </summary>
    private int curPlayer1SkillNum = 0;
    private int curPlayer2SkillNum = 0;

    private int curEnemy1SkillNum = 0;
    private int curEnemy2SkillNum = 0;
    /// <summary>
    /// Highest positive skill from the most recent player queue, not replaced by the value 4. For
    /// example, a queue of [2,3] on a Role sets curPlayer1SkillNum to 4 but saveSkillNum to 3.
    /// Enemies fall back to it when their own queue is empty, outside Challenge and Plunder.
    /// </summary>
    private int saveSkillNum = 0;

    private bool isBigSkill = false;

    /// <summary>
    /// Skill picked in the first showcase step, from 1 to 3. The temporary role and enemy1 both use
    /// it, so they trade the same skill.
    /// </summary>
    private int randomSkill = 1;

    /// <summary>
    /// Raised in StartAttack1 when player1 attacks a target other than the one it holds. It keeps
    /// the sequence in step 1 for one more frame before player2 is scheduled.
    /// </summary>
    bool waitFlag = false;

    void Start() {
     
    }

    /// <summary>
    /// Each frame runs three parts in this order: the round-advance check, the choice of a sequence
    /// when none is active, and one step of the active sequence or of the showcase.
    /// </summary>
    void Update() {
        // While the fight is still going, once every present enemy is dead the controller is asked
        // for the next enemies. The isSetNextRoundEnemys test is what stops NextEnemy being called
        // again on later frames once that flag is set.
        if (gameRunTimeCtrl.gameRunTimeState != NewGameRunTimeCtrl.GameRunTimeState.End
            && gameRunTimeCtrl.gameRunTimeState != NewGameRunTimeCtrl.GameRunTimeState.Lose
            && gameRunTimeCtrl.gameRunTimeState != NewGameRunTimeCtrl.GameRunTimeState.Win) {
            // With two enemies both must be dead. With only enemy1, its death alone is enough.
            if (enemy2 != null) {
                if (enemy1.isDeath && enemy2.isDeath && gameRunTimeCtrl.isSetNextRoundEnemys == false) {
                    gameRunTimeCtrl.NextEnemy();
                }
            } else {
                if (enemy1 != null && enemy1.isDeath &&gameRunTimeCtrl.isSetNextRoundEnemys == false) {
                    gameRunTimeCtrl.NextEnemy();
                }
            }
        }
        //如果没有任何行为，则判断下次行为是谁
        if (gameRunTimeCtrl.gameRunTimeState != NewGameRunTimeCtrl.GameRunTimeState.End 
            && isStartAttack1 == false && isStartAttack2 == false && isStartAttack3 == false) {
            // Roles are checked in a fixed priority: player1, player2, enemy1, enemy2. Only the
            // first role whose hit-count display is active and who has arrived is considered. If
            // that role has no arrived opponent, nothing starts and the later roles are not
            // checked.
            if (gameRunTimeCtrl.hpCtrl.player1hitNumCtrl.gameObject.activeSelf && player1.isCome == true) {
                // flag drops to false as soon as at least one opposing role has arrived, and a
                // sequence is started only then.
                bool flag = true;
                if (enemy1 != null && enemy1.isCome==true) {
                    flag = false;
                }
                if (enemy2 != null && enemy2.isCome==true) {
                    flag = false;
                }
                if (flag == false) {
                    // Picks the two-player sequence when the combat data lists a friend and the
                    // single-player sequence otherwise. StartAttack makes the same choice from
                    // player2 instead.
                    if (gameRunTimeCtrl.combatDataManager.player.friend != null) {
                        isStartAttack1 = true;
                    } else {
                        isStartAttack2 = true;
                    }
                }
                
            }else if (gameRunTimeCtrl.hpCtrl.player2hitNumCtrl.gameObject.activeSelf && player2.isCome == true) {
                bool flag = true;
                if (enemy1 != null && enemy1.isCome == true) {
                    flag = false;
                }
                if (enemy2 != null && enemy2.isCome == true) {
                    flag = false;
                }
                if (flag == false) {
                    if (gameRunTimeCtrl.combatDataManager.player.friend != null) {
                        isStartAttack1 = true;
                    } else {
                        isStartAttack2 = true;
                    }
                }
                
            }else if (gameRunTimeCtrl.hpCtrl.enemy1hitNumCtrl.gameObject.activeSelf && enemy1.isCome == true) {
                // Either enemy starts the enemy-first sequence as soon as any player has arrived.
                bool flag = true;
                if (player1 != null && player1.isCome == true) {
                    flag = false;
                }
                if (player2 != null && player2.isCome == true) {
                    flag = false;
                }
                if (flag == false) {
                    isStartAttack3 = true;
                }
                
            }else if (gameRunTimeCtrl.hpCtrl.enemy2hitNumCtrl.gameObject.activeSelf && enemy2.isCome == true) {
                bool flag = true;
                if (player1 != null && player1.isCome == true) {
                    flag = false;
                }
                if (player2 != null && player2.isCome == true) {
                    flag = false;
                }
                if (flag == false) {
                    isStartAttack3 = true;
                }
                
            } else {
                //如果以上情况均不存在，则回合结束
                if ((PlayerDataCtrl.Instance.m_curGuiderState == 0) && (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider) && (gameRunTimeCtrl.m_fightGuider != null)) {
                    // Runs on every idle frame where no role qualifies. In the tutorial, guider
                    // step 7 is shown here, after a sequence end has moved the guider from step 6
                    // to 7.
                    int step = gameRunTimeCtrl.m_fightGuider.m_iCurSel;
                    if (step == 7) {
                        gameRunTimeCtrl.m_fightGuider.SetBgHide(step);
                        gameRunTimeCtrl.m_fightGuider.Init(step);
                    }
                }

                // Marks the random-copy attack phase as finished once balls or time have run out
                // and the board has gone idle. The ifAttackEnd test makes this a one-time write.
                if (RandomCopyTaskCtrl.Instance().ifUsedAllBallOrTimeOut && !RandomCopyTaskCtrl.Instance().ifAttackEnd) {
                    RandomCopyTaskCtrl.Instance().ifAttackEnd = true;
                }
            }
        }


        //真正攻击
        if (isStartAttack4 == false) {
            // Runs one step of at most one sequence per frame. If more than one flag is set, the
            // lower-priority sequences wait until the flags above them are cleared.
            if (isStartAttack1) {
                StartAttack1();
            }else if (isStartAttack2) {
                StartAttack2();
            }else if (isStartAttack3) {
                StartAttack3();
            }
        }
        
        //执行演示动画
        if (isStartAttack4) {
            // The showcase step runs every frame until StopShowAttack. Finishing its last step
            // does not end it.
            StartAttack4();
        }

    }

    /// <summary>
    /// 为角色赋值
    /// </summary>
    public void SetPrefabMsg() {
        // Links each present role to its two opponents and its partner. It has to run again after
        // roles are created or replaced. Calling it also puts back the targets of enemy1 that
        // StartAttack4 pointed at the temporary role.
        if (player1 != null) {
            player1.enemy1 = enemy1;
            player1.enemy2 = enemy2;
            player1.friend = player2;
            // Every role shares the same ChangePos delegate from the combat data.
            player1.changePos = gameRunTimeCtrl.combatDataManager.ChangePos;
        }
        if (player2 != null) {
            player2.enemy1 = enemy1;
            player2.enemy2 = enemy2;
            player2.friend = player1;
            player2.changePos = gameRunTimeCtrl.combatDataManager.ChangePos;
        }
        if (enemy1 != null) {
            enemy1.enemy1 = player1;
            enemy1.enemy2 = player2;
            enemy1.friend = enemy2;
            enemy1.changePos = gameRunTimeCtrl.combatDataManager.ChangePos;
        }
        if (enemy2 != null) {
            enemy2.enemy1 = player1;
            enemy2.enemy2 = player2;
            enemy2.friend = enemy1;
            enemy2.changePos = gameRunTimeCtrl.combatDataManager.ChangePos;
        }
    }


    /// <summary>
    /// 队列模式前 部分攻击2v2
    /// </summary>
    public void StartAttack1() {
        // In any step, once every present enemy is dead the sequence ends and the step resets.
        if (enemy1.isDeath && enemy2 == null) {
            attackPart = AttackPart.part1;
            isStartAttack1 = false;
            return;
        }
        if (enemy1.isDeath && enemy2 != null && enemy2.isDeath) {
            attackPart = AttackPart.part1;
            isStartAttack1 = false;
            return;
        }
        // Until every living role has arrived, the sequence waits without advancing; dead roles
        // are not waited for. player2 is read without a null check, so this sequence expects a
        // partner to be assigned.
        if (player1.isDeath == false && player1.isCome == false) {
            return;
        }
        if (enemy1.isDeath == false && enemy1.isCome == false) {
            return;
        }
        if (player2.isDeath == false && player2.isCome == false) {
            return;
        }
        if (enemy2 != null && enemy2.isDeath == false && enemy2.isCome == false) {
            return;
        }
        // Step 1: player1 spends its queued skills on enemy1 if it is alive and present, otherwise
        // on enemy2. player2 is then scheduled `time` seconds later, unless player1 has isChaos
        // set or is absent. In that case step 2 starts player2 only after player1 finishes.
        if (attackPart == AttackPart.part1) {//p1 -> e1/e2
		//1. waitFlag == false,player1.isCome == true, savePlayer1Skill.Count != 0
		//2. waitFlag == true
            if (waitFlag == false) {
                if (player1.isCome == true && savePlayer1Skill.Count != 0) {
                    if (enemy1.isCome == true && enemy1.isDeath == false) {
                        // Comparing against player1's stored target detects a changed target.
                        // waitFlag then holds step 1 for another frame, and on that frame the else
                        // branch below does the hand-off.
                        if (enemy1 != player1.enemy1) {//人物切换了攻击目标
                            waitFlag = true;
                        }
						// hitDPS is copied from the display before SetPlayer1SkillNum empties the
						// queue and the attack begins.
						player1.hitDPS = gameRunTimeCtrl.hpCtrl.player1HitNum;
						SetPlayer1SkillNum();
						player1.StartAttack(curPlayer1SkillNum);
                        player1Name.SetActive(true);
                    } else if (enemy2 != null && enemy2.isCome == true) {
                        if (enemy2 != player1.enemy2) {//人物切换了攻击目标
                            waitFlag = true;
                        }
						player1.hitDPS = gameRunTimeCtrl.hpCtrl.player1HitNum;
						SetPlayer1SkillNum();
						player1.StartAttack(curPlayer1SkillNum);
                        player1Name.SetActive(true);
                    }
                }
                // Without a target change the sequence moves straight to step 2 on the same frame.
                if (waitFlag == false) {
                    if (player1.isChaos == false && player1.isCome) {
                        Invoke("StartPlayer2Attack1", time);
                    }
                    attackPart = AttackPart.part2;
                }
            } else {
                waitFlag = false;
                attackPart = AttackPart.part2;
                if (player1.isChaos == false && player1.isCome) {
                    Invoke("StartPlayer2Attack1", time);
                }
            }
        } else if (attackPart == AttackPart.part2) {//等待角色player1的行为完成
            // Step 2: while the Invoke is pending this only waits, and when it fires, player2
            // starts even if player1 is still attacking. Without an Invoke, player2 starts once
            // player1 stops attacking.
            if (IsInvoking("StartPlayer2Attack1") == false && player1.isAttacking == false) {
                StartPlayer2Attack1();
            }
        } else if (attackPart == AttackPart.part3) {//p2 -> e1/e2
            // Step 3: once both players have stopped, enemy1 counterattacks if any player has
            // arrived and a positive skill number is available. enemy2 is then scheduled the same
            // way player2 was.
            if (player2.isAttacking == false && player1.isAttacking == false) {
                player2Name.SetActive(false);
                if (enemy1.isCome) {
                    if (player1.isCome) {
                        // SetEnemy1SkillNum both picks the skill and decides whether enemy1
                        // attacks at all.
                        if (SetEnemy1SkillNum()) {
							enemy1.hitDPS = gameRunTimeCtrl.hpCtrl.enemy1HitNum;
							enemy1.StartAttack(curEnemy1SkillNum);
                            enemy1Name.SetActive(true);
                        }
                    } else if (player2.isCome) {
                        if (SetEnemy1SkillNum()) {
							enemy1.hitDPS = gameRunTimeCtrl.hpCtrl.enemy1HitNum;
							enemy1.StartAttack(curEnemy1SkillNum);
                            enemy1Name.SetActive(true);
                        }
                    }
                    
                }
                
                if (enemy1.isChaos == false && enemy1.isCome) {
                    Invoke("StartEnemy2Attack1", time);
                }
                attackPart = AttackPart.part4;
            }
        } else if (attackPart == AttackPart.part4) {//等待角色enemy1的行为完成
            // Step 4: waits for the scheduled enemy2 call, or calls it directly once enemy1 is
            // done when no Invoke was made.
            if (IsInvoking("StartEnemy2Attack1") == false && enemy1.isAttacking == false) {
                StartEnemy2Attack1();
            }
            
        } else if (attackPart == AttackPart.part5) {
            // Step 5, used when enemy2 exists: the sequence ends when enemy2 stops attacking. If a
            // player queue still holds skills for an arrived player, the flag is raised again and
            // the sequence restarts at step 1 on the next frame.
            if (enemy2.isCome) {
                if (enemy2.isAttacking == false) {
                    enemy2Name.SetActive(false);
                    isStartAttack1 = false;
                    attackPart = AttackPart.part1;

                    if (savePlayer1Skill.Count > 0 && player1.isCome) {
                        isStartAttack1 = true;
                    } else if (savePlayer2Skill.Count > 0 && player2.isCome) {
                        isStartAttack1 = true;
                    }
                }
            } else {
                // When enemy2 is absent, the sequence ends at once without waiting on it.
                Debuger.Deb.Log("结束一轮攻击");
                enemy2Name.SetActive(false);
                isStartAttack1 = false;
                attackPart = AttackPart.part1;

                if (savePlayer1Skill.Count > 0 && player1.isCome) {
                    isStartAttack1 = true;
                } else if (savePlayer2Skill.Count > 0 && player2.isCome) {
                    isStartAttack1 = true;
                }
            }
        } else if (attackPart == AttackPart.part6) {
            // Step 6, used when there is no enemy2: the same ending as step 5, waiting on enemy1
            // instead.
            if (enemy1.isCome) {
                if (enemy1.isAttacking == false) {
                    enemy1Name.SetActive(false);
                    isStartAttack1 = false;
                    attackPart = AttackPart.part1;

                    if (savePlayer1Skill.Count > 0 && player1.isCome) {
                        isStartAttack1 = true;
                    } else if (savePlayer2Skill.Count > 0 && player2.isCome) {
                        isStartAttack1 = true;
                    }
                }
            } else {
                enemy1Name.SetActive(false);
                isStartAttack1 = false;
                attackPart = AttackPart.part1;

                if (savePlayer1Skill.Count > 0 && player1.isCome) {
                    isStartAttack1 = true;
                } else if (savePlayer2Skill.Count > 0 && player2.isCome) {
                    isStartAttack1 = true;
                }
            }
        }
    }


    /// <summary>
    /// Called by Invoke or directly from step 2, and it always moves the sequence to step 3 whether
    /// or not player2 attacked. The Invoke calls name it as a string, so renaming it means updating
    /// them too.
    /// </summary>
    public void StartPlayer2Attack1() {
        player1Name.SetActive(false);
        //p2 -> e1/e2
        if (player2.isCome && savePlayer2Skill.Count != 0) {
            if (enemy1.isCome == true && enemy1.isDeath == false) {
				player2.hitDPS = gameRunTimeCtrl.hpCtrl.player2HitNum;
				SetPlayer2SkillNum();
				player2.StartAttack(curPlayer2SkillNum);
                player2Name.SetActive(true);
            } else if (enemy2 != null && enemy2.isCome == true) {
				player2.hitDPS = gameRunTimeCtrl.hpCtrl.player2HitNum;
				SetPlayer2SkillNum();
				player2.StartAttack(curPlayer2SkillNum);
                player2Name.SetActive(true);
            }
        }
        attackPart = AttackPart.part3;
    }

    /// <summary>
    /// Hides enemy1's label and lets enemy2 counterattack if enemy2 is present and a player has
    /// arrived. It then picks step 5 when there is an enemy2 and step 6 when there is not, so the
    /// end step waits on the enemy that acted last.
    /// </summary>
    public void StartEnemy2Attack1() {
        //e1 -> p1/p2
        enemy1Name.SetActive(false);
        if (enemy2 != null) {
            if (enemy2.isCome) {
                if (player1.isCome) {
                    if (SetEnemy2SkillNum()) {
						enemy2.hitDPS = gameRunTimeCtrl.hpCtrl.enemy2HitNum;
						enemy2.StartAttack(curEnemy2SkillNum);
                        enemy2Name.SetActive(true);
                    }
                    
                } else if (player2.isCome) {
                    if (SetEnemy2SkillNum()) {
						enemy2.hitDPS = gameRunTimeCtrl.hpCtrl.enemy2HitNum;
						enemy2.StartAttack(curEnemy2SkillNum);
                        enemy2Name.SetActive(true);
                    }
                }
            }
            attackPart = AttackPart.part5;
        } else {
            attackPart = AttackPart.part6;
        }
    }


    /// <summary>
    /// 队列模式后 大招
    /// </summary>
    public void StartAttack2() {
        // Same end-of-enemies guard as StartAttack1.
        if (enemy1.isDeath && enemy2 == null) {
            attackPart = AttackPart.part1;
            isStartAttack2 = false;
            return;
        }
        if (enemy1.isDeath && enemy2 != null && enemy2.isDeath) {
            attackPart = AttackPart.part1;
            isStartAttack2 = false;
            return;
        }

        // Only player1 has to have arrived, and its isDeath is not consulted here. player2 is
        // never waited for in this sequence.
        if (player1.isCome == false) {
            return;
        }
        if (enemy1.isDeath == false && enemy1.isCome == false) {
            return;
        }
        if (enemy2 != null && enemy2.isDeath == false && enemy2.isCome == false) {
            return;
        }


        // Step 1: player1 attacks with its queued skills, on enemy1 if present, otherwise on
        // enemy2.
        if (attackPart == AttackPart.part1) {//第一步 玩家攻击
            if (player1.isCome && savePlayer1Skill.Count != 0) {
                if (enemy1.isCome == true) {
					player1.hitDPS = gameRunTimeCtrl.hpCtrl.player1HitNum;
					SetPlayer1SkillNum();
					player1.StartAttack(curPlayer1SkillNum);
                    player1Name.SetActive(true);
                }else if (enemy2 != null && enemy2.isCome == true) {
					player1.hitDPS = gameRunTimeCtrl.hpCtrl.player1HitNum;
					SetPlayer1SkillNum();
					player1.StartAttack(curPlayer1SkillNum);
                    player1Name.SetActive(true);
                }
            }
            // Moves to step 2 even when nothing was queued, so the enemies still get their
            // counterattack.
            attackPart = AttackPart.part2;
        } else if (attackPart == AttackPart.part2) {//第二步 玩家伤害计算
            // Step 2: after player1 finishes, enemy1 counterattacks and enemy2 is scheduled `time`
            // seconds later, unless enemy1 has isChaos set or is absent.
            if (player1.isAttacking == false) {
                player1Name.SetActive(false);
                if (enemy1.isCome) {
                    if (player1.isCome) {
                        // With the enemy queue empty outside Challenge and Plunder, enemy1 repeats
                        // saveSkillNum, for example 3 after player1's queue [2,3]. In those two
                        // modes it keeps its previous value.
                        if (SetEnemy1SkillNum()) {
							enemy1.hitDPS = gameRunTimeCtrl.hpCtrl.enemy1HitNum;
							enemy1.StartAttack(curEnemy1SkillNum);
                            enemy1Name.SetActive(true);
                        }
                            
                    } else if (player2 != null) {
                        if (SetEnemy1SkillNum()) {
							enemy1.hitDPS = gameRunTimeCtrl.hpCtrl.enemy1HitNum;
							enemy1.StartAttack(curEnemy1SkillNum);
                            enemy1Name.SetActive(true);
                        }
                            
                    }
                }

                if (enemy1.isChaos == false && enemy1.isCome) {
                    Invoke("StartEnemy2Attack2", time); 
                }

                attackPart = AttackPart.part3;
            }
        } else if (attackPart == AttackPart.part3) {//第三步 等待boss播放技能
            // Step 3: waits for the scheduled call, or makes it directly once enemy1 is idle when
            // no Invoke was made.
            if (IsInvoking("StartEnemy2Attack2") == false && enemy1.isAttacking == false) {
                StartEnemy2Attack2();
            }
            
        } else if (attackPart == AttackPart.part4) {//第四步 删掉敌人二血条，是否进行下一轮回合
            // Step 4, used when enemy2 acted: ends once enemy2 is idle and restarts on the next
            // frame if player1 still has queued skills. The same ending is repeated in step 5 for
            // enemy1.
            if (enemy2.isCome) {
                if (enemy2.isAttacking == false) {
                    enemy2Name.SetActive(false);
                    isStartAttack2 = false;
                    attackPart = AttackPart.part1;

                    if (savePlayer1Skill.Count > 0 && player1.isCome) {
                        isStartAttack2 = true;
                    }
                    //新手引导
                    if ((PlayerDataCtrl.Instance.m_curGuiderState == 0)
                        && (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
                        && (gameRunTimeCtrl.m_fightGuider.isReadyForNext)) {
                        // Tutorial hook, shared by every sequence end. While the guider is ready,
                        // a step of 5 or below advances by one, and isReadyForNext is cleared so
                        // that one sequence end advances one step; for example, step 3 hides
                        // background 3 and initialises step 4. Step 6 jumps to 7 and shows the
                        // mask, and Update's idle branch then shows step 7.
                        int step = gameRunTimeCtrl.m_fightGuider.m_iCurSel;
                        if (step <= 5) {
                            gameRunTimeCtrl.m_fightGuider.isReadyForNext = false;
                            gameRunTimeCtrl.m_fightGuider.SetBgHide(step);
                            Debuger.Deb.Log(1);
                            gameRunTimeCtrl.m_fightGuider.Init(step + 1);
                        }
                        if (step == 6) {
                            gameRunTimeCtrl.m_fightGuider.m_iCurSel = 7;
                            gameRunTimeCtrl.m_fightGuider.ShowMask();
                        }
                    }
                }
            } else {
                enemy2Name.SetActive(false);
                isStartAttack2 = false;
                attackPart = AttackPart.part1;

                if (savePlayer1Skill.Count > 0 && player1.isCome) {
                    isStartAttack2 = true;
                }

                //新手引导
                if ((PlayerDataCtrl.Instance.m_curGuiderState == 0)
                    && (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
                    && (gameRunTimeCtrl.m_fightGuider.isReadyForNext)) {
                    int step = gameRunTimeCtrl.m_fightGuider.m_iCurSel;
                    if (step <= 5) {
                        gameRunTimeCtrl.m_fightGuider.isReadyForNext = false;
                        gameRunTimeCtrl.m_fightGuider.SetBgHide(step);
                        Debuger.Deb.Log(1);
                        gameRunTimeCtrl.m_fightGuider.Init(step + 1);
                    }
                    if (step == 6) {
                        gameRunTimeCtrl.m_fightGuider.m_iCurSel = 7;
                        gameRunTimeCtrl.m_fightGuider.ShowMask();
                    }
                }
            }
        } else if (attackPart == AttackPart.part5) {//第五步 删掉敌人一血条，是否进行下一轮回合
            // Step 5, used when enemy2 did not act: the same ending, waiting on enemy1.
            if (enemy1.isCome) {
                if (enemy1.isAttacking == false) {
                    enemy1Name.SetActive(false);
                    isStartAttack2 = false;
                    attackPart = AttackPart.part1;
                    if (savePlayer1Skill.Count > 0 && player1.isCome) {
                        isStartAttack2 = true;
                    }
                    //新手引导
                    if ((PlayerDataCtrl.Instance.m_curGuiderState == 0)
                        && (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
                        && (gameRunTimeCtrl.m_fightGuider.isReadyForNext)) {
                        int step = gameRunTimeCtrl.m_fightGuider.m_iCurSel;
                        if (step <= 5) {
                            gameRunTimeCtrl.m_fightGuider.isReadyForNext = false;
                            gameRunTimeCtrl.m_fightGuider.SetBgHide(step);
                            Debuger.Deb.Log(2);
                            gameRunTimeCtrl.m_fightGuider.Init(step + 1);
                        }
                        if (step == 6) {
                            gameRunTimeCtrl.m_fightGuider.m_iCurSel = 7;
                            gameRunTimeCtrl.m_fightGuider.ShowMask();
                        }
                    }
                }
            } else {
                enemy1Name.SetActive(false);
                isStartAttack2 = false;
                attackPart = AttackPart.part1;
                if (savePlayer1Skill.Count > 0 && player1.isCome) {
                    isStartAttack2 = true;
                }

                //新手引导
                if ((PlayerDataCtrl.Instance.m_curGuiderState == 0)
                    && (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
                    && (gameRunTimeCtrl.m_fightGuider.isReadyForNext)) {
                    int step = gameRunTimeCtrl.m_fightGuider.m_iCurSel;
                    if (step <= 5) {
                        gameRunTimeCtrl.m_fightGuider.isReadyForNext = false;
                        gameRunTimeCtrl.m_fightGuider.SetBgHide(step);
                        Debuger.Deb.Log(2);
                        gameRunTimeCtrl.m_fightGuider.Init(step + 1);
                    }
                    if (step == 6) {
                        gameRunTimeCtrl.m_fightGuider.m_iCurSel = 7;
                        gameRunTimeCtrl.m_fightGuider.ShowMask();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike StartEnemy2Attack1, this also skips a dead enemy2. Step 4 then ends on enemy2 and
    /// step 5 ends on enemy1.
    /// </summary>
    void StartEnemy2Attack2() {
        enemy1Name.SetActive(false);
        if (enemy2 != null && enemy2.isDeath == false && enemy2.isCome) {
            if (player1.isCome) {
                if (SetEnemy2SkillNum()) {
					enemy2.hitDPS = gameRunTimeCtrl.hpCtrl.enemy2HitNum;
					enemy2.StartAttack(curEnemy2SkillNum);
                    enemy2Name.SetActive(true);
                }
            } else if (player2 != null) {
                if (SetEnemy2SkillNum()) {
					enemy2.hitDPS = gameRunTimeCtrl.hpCtrl.enemy2HitNum;
					enemy2.StartAttack(curEnemy2SkillNum);
                    enemy2Name.SetActive(true);
                }
            }
            attackPart = AttackPart.part4;
        } else {
            attackPart = AttackPart.part5;
        }
    }


    /// <summary>
    /// 怪物攻击
    /// </summary>
    public void StartAttack3() {
        // Same end-of-enemies guard as the other sequences.
        if (enemy1.isDeath && enemy2 == null) {
            attackPart = AttackPart.part1;
            isStartAttack3 = false;
            return;
        }
        if (enemy1.isDeath && enemy2 != null && enemy2.isDeath) {
            attackPart = AttackPart.part1;
            isStartAttack3 = false;
            return;
        }

        // If no player has arrived, the sequence waits while still at step 1 and is abandoned once
        // it is past step 1.
        bool flag = true;
        if (player1.isCome) {
            flag = false;
        }

        if (player2 != null && player2.isCome) {
            flag = false;
        }
        if (flag) {
            if (attackPart == AttackPart.part1) {
                return;
            }
            isStartAttack3 = false;
            attackPart = AttackPart.part1;
            return;
        }



        // Step 1: enemy1 attacks only if its queue holds skills. In that case SetEnemy1SkillNum
        // replaces the number StartAttack stored with the queue's pick, and its return value is
        // not checked here.
        if (attackPart == AttackPart.part1) {//第一步 怪物攻击
            if (enemy1.isCome && saveEnemy1Skill.Count != 0) {
                if (player1.isCome) {
                    SetEnemy1SkillNum();
					enemy1.StartAttack(curEnemy1SkillNum);
                    enemy1Name.SetActive(true);
                } else if (player2 != null) {
                    SetEnemy1SkillNum();
					enemy1.StartAttack(curEnemy1SkillNum);
                    enemy1Name.SetActive(true);
                }
            }

            // enemy2 is scheduled `time` seconds later, unless enemy1 has isChaos set or is
            // absent.
            if (enemy1.isChaos == false && enemy1.isCome) {
                Invoke("StartEnemy2Attack3", time);
            }
            attackPart = AttackPart.part2;
        } else if (attackPart == AttackPart.part2) {//第三步 等待boss播放技能
            // Step 2: waits for the scheduled call, or makes it directly once enemy1 is idle when
            // no Invoke was made.
            if (IsInvoking("StartEnemy2Attack3") == false && enemy1.isAttacking == false) {
                StartEnemy2Attack3();
            }

        } else if (attackPart == AttackPart.part3) {//第四步 删掉敌人二血条，是否进行下一轮回合
            // Step 3: ends once enemy2 is idle. If either player queue holds skills, control
            // passes to a player sequence: two-player if player2 exists, single-player otherwise.
            // The flag is set here, and the new sequence starts on the next frame.
            if (enemy2 != null) {
                if (enemy2.isAttacking == false) {
                    enemy2Name.SetActive(false);
                    isStartAttack3 = false;
                    attackPart = AttackPart.part1;

                    if (savePlayer1Skill.Count > 0 || savePlayer2Skill.Count > 0) {
                        if (player2 != null) {
                            isStartAttack1 = true;
                        } else {
                            isStartAttack2 = true;
                        }
                    }
                    //新手引导
                    if ((PlayerDataCtrl.Instance.m_curGuiderState == 0)
                        && (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
                        && (gameRunTimeCtrl.m_fightGuider.isReadyForNext)) {
                        int step = gameRunTimeCtrl.m_fightGuider.m_iCurSel;
                        if (step <= 5) {
                            gameRunTimeCtrl.m_fightGuider.isReadyForNext = false;
                            gameRunTimeCtrl.m_fightGuider.SetBgHide(step);
                            Debuger.Deb.Log(3);
                            gameRunTimeCtrl.m_fightGuider.Init(step + 1);
                        }
                        if (step == 6) {
                            gameRunTimeCtrl.m_fightGuider.m_iCurSel = 7;
                            gameRunTimeCtrl.m_fightGuider.ShowMask();
                        }
                    }
                }
            } else {
                attackPart = AttackPart.part4;
            }
            
        } else if (attackPart == AttackPart.part4) {//第五步 删掉敌人一血条，是否进行下一轮回合
            // Step 4: the same hand-off and tutorial hook, waiting on enemy1. This copy of the
            // hook does not log.
            if (enemy1.isAttacking == false) {
                enemy1Name.SetActive(false);
                isStartAttack3 = false;
                attackPart = AttackPart.part1;

                if (savePlayer1Skill.Count > 0 || savePlayer2Skill.Count > 0) {
                    if (player2 != null) {
                        isStartAttack1 = true;
                    } else {
                        isStartAttack2 = true;
                    }
                }

                //新手引导
                if ((PlayerDataCtrl.Instance.m_curGuiderState == 0)
                    && (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
                    && (gameRunTimeCtrl.m_fightGuider.isReadyForNext)) {
                    int step = gameRunTimeCtrl.m_fightGuider.m_iCurSel;
                    if (step <= 5) {
                        gameRunTimeCtrl.m_fightGuider.isReadyForNext = false;
                        gameRunTimeCtrl.m_fightGuider.SetBgHide(step);
                        gameRunTimeCtrl.m_fightGuider.Init(step + 1);
                    }
                    if (step == 6) {
                        gameRunTimeCtrl.m_fightGuider.m_iCurSel = 7;
                        gameRunTimeCtrl.m_fightGuider.ShowMask();
                    }
                }
            }
        }
    }
    /// <summary>
    /// enemy2 attacks only with queued skills. Whenever enemy2 exists, the sequence goes to step 3,
    /// which ends on enemy2 even if it did not attack.
    /// </summary>
    void StartEnemy2Attack3() {
        enemy1Name.SetActive(false);
        if (enemy2 != null) {
            if (enemy2.isCome && saveEnemy2Skill.Count != 0) {
                if (player1.isCome) {
                    SetEnemy2SkillNum();
					enemy2.StartAttack(curEnemy2SkillNum);
                    enemy2Name.SetActive(true);
                } else if (player2 != null) {
                    SetEnemy2SkillNum();
					enemy2.StartAttack(curEnemy2SkillNum);
                    enemy2Name.SetActive(true);
                }
            }
            attackPart = AttackPart.part3;
        } else {
            attackPart = AttackPart.part4;
        }
    }

    /// <summary>
    /// 队列模式前演示动画
    /// </summary>
    public void StartAttack4() {
        // Once enemy1 dies, the showcase stops and cleans up at any step.
        if (enemy1.isDeath) {
            StopShowAttack();
            return;
        }
        // Step 1: Random.Range with int bounds excludes the upper bound, so the role index is 0 to
        // 4 and the skill is 1 to 3. other is used right after ShowTempRolePrefab, so that call
        // has to leave a usable role in it.
        if (attackPart == AttackPart.part1) {
            Debuger.Deb.Log(1);
            isBossShowEnd = false;
            int randomRole = Random.Range(0, 5);
            randomSkill = Random.Range(1, 4);
            gameRunTimeCtrl.combatDataManager.ShowTempRolePrefab(randomRole, randomSkill);
            // Points other and enemy1 at each other and clears enemy1's second target, so the two
            // trade attacks only with each other.
            other.enemy1 = enemy1;
            enemy1.enemy1 = other;
            enemy1.enemy2 = null;
            other.Init();
            other.SetShowCome();
            attackPart = AttackPart.part2;
        } else if (attackPart == AttackPart.part2) {
            Debuger.Deb.Log(2);
            // Step 2: the temporary role attacks once it has arrived.
            if (other.isCome) {
                other.StartAttack(randomSkill);
                attackPart = AttackPart.part3;
            }
        } else if (attackPart == AttackPart.part3) {
            Debuger.Deb.Log(3);
            // Step 3: enemy1 answers with the same skill after the temporary role finishes.
            if (other.isAttacking == false) {
                enemy1.StartAttack(randomSkill);

                attackPart = AttackPart.part4;
            }
        } else if (attackPart == AttackPart.part4) {
            Debuger.Deb.Log(4);
            // Step 4: raises isShowDeath on the temporary role. This class only raises the flag,
            // and step 5 waits for it to be lowered again.
            if (enemy1.isAttacking == false) {
                other.isShowDeath = true;
                attackPart = AttackPart.part5;
            }
        } else if (attackPart == AttackPart.part5) {
            // Step 5: destroys the temporary role and returns to step 1. Because isStartAttack4
            // stays set, the next frame starts another showcase with a new random role and skill.
            if (other.isShowDeath == false) {
                Destroy(other.gameObject);
                attackPart = AttackPart.part1;
                isBossShowEnd = true;
            }
        }
    }

    /// <summary>
    /// 队列开始演示
    /// </summary>
    public void StartShowAttack() {
        // Takes over attackPart. A sequence in progress is frozen while the showcase runs and
        // resumes at step 1 when it stops, not at the step where it was.
        Debuger.Deb.Log("开始boss演示动画");
        isStartAttack4 = true;
        attackPart = AttackPart.part1;
    }


    /// <summary>
    /// Called by StartAttack4 when enemy1 dies, as well as from outside. After Destroy, Unity's
    /// overloaded null check treats other as null, so a later call skips the destroy.
    /// </summary>
    public void StopShowAttack() {
        //如果暂停了，则boss演示动画停止，并回退到动画开始前
        isStartAttack4 = false;
        attackPart = AttackPart.part1;
        if (other != null) {
            Destroy(other.gameObject);
        }
        isBossShowEnd = true;
    }

    /// <summary>
    /// 保存怪物技能
    /// </summary>
    /// <param name="skillNum">Skill number.</param>
    public void SaveEnemysAttack(int skillNum) {
        saveEnemy1Skill.Add(skillNum);
        saveEnemy2Skill.Add(skillNum);
    }

    /// <summary>
    /// 开始攻击
    /// </summary>
    /// <param name="skillNum">Skill number.</param>
    /// <param name="isPlayerAttack">If set to <c>true</c> is player attack.</param>
    public void StartAttack(int skillNum, bool isPlayerAttack,int cardID,int num) {
        // Entry point for each new skill. While a sequence is active, a player skill only joins
        // the queues of arrived players and is counted on the hit display. An enemy skill arriving
        // in that state is not recorded.
        if (isStartAttack1 || isStartAttack2 || isStartAttack3) {
            if (isPlayerAttack) {
                if (player1 != null && player1.isCome) {
                    savePlayer1Skill.Add(skillNum);
                }
                if (player2 != null && player2.isCome) {
                    savePlayer2Skill.Add(skillNum);
                }
                
                
                gameRunTimeCtrl.SetHitNum(skillNum,cardID,num);
            }
        } else {
            // A new sequence starts at its first part, whatever a late Invoke of a cut one left.
            attackPart = AttackPart.part1;
            if (isPlayerAttack) {
                if (player1 != null && player1.isCome) {
                    savePlayer1Skill.Add(skillNum);
                }
                if (player2 != null && player2.isCome) {
                    savePlayer2Skill.Add(skillNum);
                }

                // Chooses the two-player sequence when there is a partner and the single-player
                // one when there is not. With player1 dead, only an arrived partner starts a
                // sequence.
                if (player1.isCome) {
                    if (player2 != null) {
                        isStartAttack1 = true;
                    } else {
                        isStartAttack2 = true;
                    }
                } else if (player1.isDeath) {
                    if (player2 != null && player2.isCome) {
                        isStartAttack1 = true;
                    }
                }
                
                // On this path, SetHitNum is called only while an enemy has not yet arrived.
                if (enemy1.isCome == false) {
                    gameRunTimeCtrl.SetHitNum(skillNum,cardID,num);
                }else if (enemy2 != null && enemy2.isCome == false) {
                    gameRunTimeCtrl.SetHitNum(skillNum,cardID,num);
                }

            } else {
                // Enemy path: starts the enemy-first sequence and presets both enemy skill
                // numbers. These are what SetEnemy1SkillNum and SetEnemy2SkillNum keep in
                // Challenge and Plunder when the queues are empty.
                if (gameRunTimeCtrl.gameRunTimeState != NewGameRunTimeCtrl.GameRunTimeState.End) {
                    //如果怪物攻击，但上次攻击已得到解算
                    isStartAttack3 = true;
                    if (enemy1 != null) {
                        curEnemy1SkillNum = skillNum;
                    }

                    if (enemy2 != null) {
                        curEnemy2SkillNum = skillNum;
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// 重置
    /// </summary>
    public void ReStart() {
        // CancelInvoke with no argument cancels every pending Invoke on this component, so a
        // scheduled second attacker cannot fire into the reset state. The queues, the showcase
        // flag and the current skill numbers are left as they are.
        CancelInvoke();
        isStartAttack1 = false;
        isStartAttack2 = false;
        isStartAttack3 = false;
        attackPart = AttackPart.part1;
        player1Name.SetActive(false);
        player2Name.SetActive(false);
        enemy1Name.SetActive(false);
        enemy2Name.SetActive(false);
    }

    /// <summary>
    /// 选择技能
    /// </summary>
    public void SetPlayer1SkillNum() {
        // Reduces the queue to its highest skill number, and with two or more skills queued on a
        // Role the result becomes 4. For example, [1,3] gives 4 with saveSkillNum 3, [2] gives 2,
        // and an empty queue gives 0. The queue is always cleared.
        if (player1 != null) {
            curPlayer1SkillNum = 0;

            foreach (var item in savePlayer1Skill) {
                if (curPlayer1SkillNum < item) {
                    curPlayer1SkillNum = item;
                    saveSkillNum = item;
                }
            }

            if (savePlayer1Skill.Count > 1 && player1.typeRole == NewRoleCtrl.Type.Role) {
                curPlayer1SkillNum = 4;
            }
        }
		savePlayer1Skill.Clear();
        

    }


    /// <summary>
    /// Same reduction for player2, and it also updates saveSkillNum.
    /// </summary>
    public void SetPlayer2SkillNum() {
        if (player2 != null) {
            curPlayer2SkillNum = 0;

            foreach (var item in savePlayer2Skill) {
                if (curPlayer2SkillNum < item) {
                    curPlayer2SkillNum = item;
                    saveSkillNum = item;
                }
            }
            if (savePlayer2Skill.Count > 1 && player2.typeRole == NewRoleCtrl.Type.Role) {
                curPlayer2SkillNum = 4;
            }
        }

        savePlayer2Skill.Clear();
    }


    /// <summary>
    /// Returns whether a positive skill number is ready. A non-empty queue is reduced as for the
    /// players. With an empty queue, enemy1 reuses saveSkillNum outside Challenge and Plunder. In
    /// those two modes it keeps whatever it last held, such as a value set by StartAttack, so it
    /// can still return true.
    /// </summary>
    public bool SetEnemy1SkillNum() {
        if (enemy1 != null) {
            if (saveEnemy1Skill.Count > 0) {
                curEnemy1SkillNum = 0;

                foreach (var item in saveEnemy1Skill) {
                    if (curEnemy1SkillNum < item) {
                        curEnemy1SkillNum = item;
                    }
                }

                if (saveEnemy1Skill.Count > 1 && enemy1.typeRole == NewRoleCtrl.Type.Role) {
                    curEnemy1SkillNum = 4;
                }
                saveEnemy1Skill.Clear();
            } else {
                //队列模式，敌人技能如果不被保存，则补上上一次释放的技能
                if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Challenge && BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Plunder) {
                    curEnemy1SkillNum = saveSkillNum;
                }
            }
        }
        if (curEnemy1SkillNum > 0) {
            return true;
        } else {
            return false;
        }

    }

    /// <summary>
    /// Same rules for enemy2. With enemy2 null, the result depends only on the previous
    /// curEnemy2SkillNum.
    /// </summary>
    public bool SetEnemy2SkillNum() {
        if (enemy2 != null) {
            if (saveEnemy2Skill.Count > 0) {
                curEnemy2SkillNum = 0;

                foreach (var item in saveEnemy2Skill) {
                    if (curEnemy2SkillNum < item) {
                        curEnemy2SkillNum = item;
                    }
                }

                if (saveEnemy2Skill.Count > 1 && enemy2.typeRole == NewRoleCtrl.Type.Role) {
                    curEnemy2SkillNum = 4;
                }
                saveEnemy2Skill.Clear();
            }else if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Challenge && BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Plunder) {
                curEnemy2SkillNum = saveSkillNum;
            }
        }
        if (curEnemy2SkillNum > 0) {
            return true;
        } else {
            return false;
        }
    }

    /// <summary>
    /// Marks the role dead and resets the sequences once its whole side is dead. Without a partner,
    /// the single death is enough.
    /// </summary>
    public void Death(NewRoleCtrl.Role dieRole) {
        switch (dieRole) {
            case NewRoleCtrl.Role.Player1:
                player1.Death();
                if (player2 != null) {
                    if (player2.isDeath) {
                        ReStart();
                    }
                } else {
                    ReStart();
                }
                break;
            case NewRoleCtrl.Role.Player2:
                if (player2 != null) {
                    player2.Death();
                }
                if (player1 != null) {
                    if (player1.isDeath) {
                        ReStart();
                    }
                } else {
                    ReStart();
                }
                break;
            case NewRoleCtrl.Role.Enemy1:
                // In Copy mode, the dead enemy's id is recorded in order of death. enemyDeathID
                // has ten slots and indexDeath only grows here.
                if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy) {
                    enemyDeathID[indexDeath] = (uint)enemy1.id;
                    indexDeath++;
                }
                //队列模式，当怪物死亡时，如果还有技能未释放，则增加技能伤害
                if (gameRunTimeCtrl.pointsCtrl != null) {
                    gameRunTimeCtrl.pointsCtrl.ExcuteTriggeSpecialAttributeEvent();
                }
                Debuger.Deb.Log("Enemy1 敌人死亡");
                enemy1.Death();
                if (enemy2 != null) {
                    if (enemy2.isDeath) {
                        ReStart();
                    }
                } else {
                    ReStart();
                }
                
                break;
            case NewRoleCtrl.Role.Enemy2:
                // Enemy2's death is processed only if enemy2 exists, but the side check below
                // still runs, and it resets when enemy1 is missing or dead.
                if (enemy2 != null) {
                    if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy) {
                        enemyDeathID[indexDeath] = (uint)enemy2.id;
                        indexDeath++;
                    }
                    //队列模式，当怪物死亡时，如果还有技能未释放，则增加技能伤害
                    if (gameRunTimeCtrl.pointsCtrl != null) {
                        gameRunTimeCtrl.pointsCtrl.ExcuteTriggeSpecialAttributeEvent();
                    }
                    Debuger.Deb.Log("Enemy2 敌人死亡");
                    enemy2.Death();
                }
                if (enemy1 != null) {
                    if (enemy1.isDeath) {
                        ReStart();
                    }
                } else {
                    ReStart();
                }
                break;

        }
    }
    /// <summary>
    /// Steps of whichever sequence or showcase is active. The sequences reach at most part6 and the
    /// showcase part5.
    /// </summary>
    enum AttackPart
    {
        part1,
        part2,
        part3,
        part4,
        part5,
        part6,
        part7,
        part8,
        part9
    } 
}
