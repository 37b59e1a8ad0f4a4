/*
 * Builds and runs the four combat slots of a battle: two on the player side (the player plus
 * either a friend or a pet) and two on the enemy side (monsters, or another player's role and
 * pet). ShowPlayerPrefab, ShowFriendPrefab, ShowPetPrefab, SetEnemy1Prefab and SetEnemy2Prefab
 * each load a prefab from Resources, spawn it at the slot's out point and fill its NewRoleCtrl
 * with HP, per-skill damage, effects, sounds and callbacks, with the numbers varied by
 * BoxingDataSeting's current mode. The per-slot fields such as player1HP or enemy2DPSSkill3 keep
 * the base values that the hit-number, boss-bonus and refine methods later rescale. Roles report
 * back through delegates set here: end-of-init callbacks whose flags Update consumes, attack start
 * and end events, hit totals, combo counts and revival.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;


/// <summary>
/// A scene component whose public Transform, TextMesh, UIButton and list fields are filled in the
/// Unity inspector. Start and Update use the two buttons without null checks, and the setup methods
/// use the slot transforms and meshes directly, so all of them must be assigned before a battle
/// starts.
/// </summary>
public class CombatDataManager : MonoBehaviour {
    /// <summary>
    /// Hub for the battle's other controllers (hpCtrl, soundsCtrl, backGroundCtrl, ballManager,
    /// goldCtrl, planesManager, combatAnimationManager and others). Almost every method here goes
    /// through it, so it must be assigned before Start runs.
    /// </summary>
    public NewGameRunTimeCtrl gameRunTimeCtrl;

    /// <summary>
    /// Role prefab names under the Role2.0 resources folder, indexed by job or race minus one: job
    /// 1 loads roles[0] and job 3 loads roles[2]. Every job or race value that can reach the setup
    /// methods needs an entry, and a value of 0 would index -1 and throw.
    /// </summary>
    public List<string> roles = new List<string>();

    /// <summary>
    /// Name labels above each slot. The setup methods write the occupant's name here, and for
    /// monsters SetEnemy1Prefab and SetEnemy2Prefab also color the enemy labels by monster type.
    /// </summary>
    public TextMesh player1NameMesh;
    public TextMesh player2NameMesh;
    public TextMesh enemy1NameMesh;
    public TextMesh enemy2NameMesh;

    /// <summary>
    /// Level labels for each slot, filled with the occupant's level as text whenever a role is
    /// built.
    /// </summary>
    public TextMesh player1Level;
    public TextMesh player2Level;
    public TextMesh enemy1Level;
    public TextMesh enemy2Level;

    /// <summary>
    /// Indicator objects for each enemy slot: monster type 2 shows entry 0, type 3 shows entry 1
    /// and type 1 hides both. Each list needs at least two entries whenever a monster of type 1 to
    /// 3 is spawned.
    /// </summary>
    public List<GameObject> enemy1Pic = new List<GameObject>();
    public List<GameObject> enemy2Pic = new List<GameObject>();

    /// <summary>
    /// Parents for the player-side roles in slot 1 and slot 2. ChangePos also moves a role onto
    /// rolePos1's position when it takes over slot 1.
    /// </summary>
    public Transform rolePos1;
    public Transform rolePos2;

    /// <summary>
    /// Parents for the enemy roles in slot 1 and slot 2; ChangePos moves a role onto enemyPos1 when
    /// it takes over enemy slot 1.
    /// </summary>
    public Transform enemyPos1;
    public Transform enemyPos2;

    /// <summary>
    /// Handed to the current slot-1 occupant as its ChangePoint when ChangePos moves another role
    /// into that slot.
    /// </summary>
    public Transform playerChangePos;
    public Transform enemyChangePos;

    /// <summary>
    /// Every role is instantiated at its slot's out point and also receives the in point; ReBackPos
    /// later puts a living role back at its in point.
    /// </summary>
    public Transform player1InPoint;
    public Transform player1OutPoint;
    public Transform player2InPoint;
    public Transform player2OutPoint;

    /// <summary>
    /// The enemy counterparts of the player in and out points, handed to enemy1 and enemy2 in the
    /// same way.
    /// </summary>
    public Transform enemy1InPoint;
    public Transform enemy1OutPoint;
    public Transform enemy2InPoint;
    public Transform enemy2OutPoint;

    /// <summary>
    /// Handed to each player-side or enemy-side role as midPoint during setup.
    /// </summary>
    public Transform playerMidPos;
    public Transform enemyMidPos;



    /// <summary>
    /// Owner references by source: player is the local character, friend comes from friendMessage,
    /// pet from PlayerDataCtrl.curPet. Each Show method destroys its own previous object through
    /// these before building a new one.
    /// </summary>
    public NewRoleCtrl player;
    public NewRoleCtrl friend;
    public NewRoleCtrl pet;
    /// <summary>
    /// Slot references: player1 and player2 point at whichever of player, friend or pet sits in
    /// that slot, chosen by PlayerDataCtrl.pos. Hit numbers, revival, refine data and the combat
    /// animation manager all address roles through these.
    /// </summary>
    public NewRoleCtrl player1;
    public NewRoleCtrl player2;


    /// <summary>
    /// Current enemy in each slot; SetEnemy1Prefab and SetEnemy2Prefab destroy the previous one and
    /// set the field to null before trying to build a new one.
    /// </summary>
    public NewRoleCtrl enemy1;
    public NewRoleCtrl enemy2;


    /// <summary>
    /// Filled by reference through BoxingDataSeting.GetEnemyMessage in the monster modes; HP,
    /// attack, skills, passives, gold and type are read from here.
    /// </summary>
    public MonsterTemplate monster1;
    public MonsterTemplate monster2;

    /// <summary>
    /// Filled by reference in Plunder and Challenge when the enemy side is another player's role
    /// rather than monsters.
    /// </summary>
    public SBoxingRoleMsg enemyRole1;
    public SBoxingRoleMsg enemyRole2;



    public string player1Name = string.Empty;
    public string player2Name = string.Empty;
    public string enemy1Name = string.Empty;
    public string enemy2Name = string.Empty;

    /// <summary>
    /// Starting HP of each slot. For a pet these keep the value before the Refine bonus, while the
    /// role itself gets the scaled copy, which lets SetRefineData scale again from the base.
    /// </summary>
    public int player1HP;
    public int player2HP;
    public int enemy1HP;
    public int enemy2HP;

    /// <summary>
    /// Attack of each slot. For the local player this already includes the Boss or Refine bonus;
    /// for friends and pets it is the raw value from their data.
    /// </summary>
    public int player1DPS;
    public int player2DPS;
    public int enemy1DPS;
    public int enemy2DPS;

    /// <summary>
    /// Per-skill base damage, always computed as rate * DPS / 100 + value. SetPlayerRealingDPS and
    /// the Save*HitNum methods multiply these further, and Boss_SetPlayerDPS raises the player's
    /// set in place.
    /// </summary>
    public int player1DPSSkill1; //玩家1号位技能DPS
    public int player1DPSSkill2;
    public int player1DPSSkill3;

    public int player2DPSSkill1; //玩家2号位技能DPS
    public int player2DPSSkill2;
    public int player2DPSSkill3;

    public int enemy1DPSSkill1; //1号位敌人技能DPS
    public int enemy1DPSSkill2;
    public int enemy1DPSSkill3;

    public int enemy2DPSSkill1; //2号位敌人技能DPS
    public int enemy2DPSSkill2;
    public int enemy2DPSSkill3;

    /// <summary>
    /// Raised by the Player1EndInit to Enemy2EndInit callbacks that roles call after their own
    /// setup; Update clears each flag and plays the role's entrance once.
    /// </summary>
    public bool player1EndInit = false; //切换到1号位后是否初始化完毕
    public bool player2EndInit = false; //切换到2号位后是否初始化完毕
    public bool enemy1EndInit = false; //切换到1号位后是否初始化完毕
    public bool enemy2EndInit = false; //切换到2号位后是否初始化完毕

    /// <summary>
    /// Effect controller of whichever role currently occupies the slot; each setup method caches it
    /// here and hands it the shared soundsCtrl before filling skill effects.
    /// </summary>
    private SkillsEffectCtrl player1EffectCtrl; //1号位玩家技能和普通攻击的特效和音效控制器
    private SkillsEffectCtrl player2EffectCtrl; //2号位玩家技能和普通攻击的特效和音效控制器
    private SkillsEffectCtrl enemy1EffectCtrl; //1号位怪物技能和普通攻击的特效和音效控制器
    private SkillsEffectCtrl enemy2EffectCtrl; //2号位怪物技能和普通攻击的特效和音效控制器

    /// <summary>
    /// Sound controller of the slot occupant, given the role's id and the shared AudioSource from
    /// soundsCtrl.
    /// </summary>
    private RoleSoundCtrl player1SoundCtrl;
    private RoleSoundCtrl player2SoundCtrl;
    private RoleSoundCtrl enemy1SoundCtrl;
    private RoleSoundCtrl enemy2SoundCtrl;

    /// <summary>
    /// Shown by Update while the slot's role is dead; clicking opens the resurgence panel in the
    /// modes listed in Player1BtnClick.
    /// </summary>
    public UIButton player1Btn;
    public UIButton player2Btn;

    public int deathNum = 0; //玩家死亡时的连击数
    /// <summary>
    /// Highest combo count seen in this battle; only SavePlayerAttackNum changes it and it never
    /// decreases there.
    /// </summary>
    public int hightAttackNum = 0; //玩家最大的连击数

    /// <summary>
    /// Fraction added to the player's attack in Boss mode, for example 0.25 turns attack 400 into
    /// 500. It is 0 until Boss_SetPlayerDPS sets it, so a player built before that call gets no
    /// boss bonus on attack.
    /// </summary>
    private float boss_playerNum;




    void Start()
    {
        // Both buttons are wired once here; each click only opens the resurgence panel, the
        // revival itself happens elsewhere.
        player1Btn.SetValueChangedDelegate(Player1BtnClick);
        player2Btn.SetValueChangedDelegate(Player2BtnClick);
    }

    void Update()
    {
        // In Boss mode the end-of-init flags are never consumed here, so they stay raised and the
        // entrance animations are not started by this component.
        if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Boss)
        {
            // A flag raised while gameRunTimeCtrl.isInit is still true waits until init ends, so
            // the entrance starts on the first frame after that. Each flag is cleared before
            // SetShowCome so the entrance plays once per EndInit callback.
            if (!gameRunTimeCtrl.isInit)
            {
                if (player1EndInit) //2015/03/17 2.0过场完成后播动画
                {
                    player1EndInit = false;
                    player1.SetShowCome();
                }
                if (player2EndInit) //2015/03/17 2.0过场完成后播动画
                {
                    player2EndInit = false;
                    player2.SetShowCome();
                }
                if (enemy1EndInit) //2015/03/17 2.0过场完成后播动画
                {
                    enemy1EndInit = false;
                    enemy1.SetShowCome();
                }
                if (enemy2EndInit) //2015/03/17 2.0过场完成后播动画
                {
                    enemy2EndInit = false;
                    enemy2.SetShowCome();
                }
            }
        }
        // Keeps each revive button in step with its slot's death state every frame; the activeSelf
        // checks avoid calling SetActive when nothing changes. An empty slot leaves its button as
        // it was.
        if (player1 != null)
        {
            if (player1.isDeath)
            {
                if (!player1Btn.gameObject.activeSelf)
                {
                    player1Btn.gameObject.SetActive(true);
                }
            }
            else
            {
                if (player1Btn.gameObject.activeSelf)
                {
                    player1Btn.gameObject.SetActive(false);
                }
            }
        }
        if (player2 != null)
        {
            if (player2.isDeath)
            {
                if (!player2Btn.gameObject.activeSelf)
                {
                    player2Btn.gameObject.SetActive(true);
                }
            }
            else
            {
                if (player2Btn.gameObject.activeSelf)
                {
                    player2Btn.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 根据传值显示指定的地图怪
    /// </summary>
    public void ShowTempRolePrefab(int index, int skillNum)
    {
        // Spawns tempBossRoles[index] as combatAnimationManager.other on the player's slot 1 and
        // gives it three level-1 skills derived from index. It is first placed at rolePos1 plus
        // the prefab's own local offset, the same spot stored in rolePos below.
        GameObject go = Instantiate(BoxingDataSeting.Instance.tempBossRoles[index],
            new Vector3(rolePos1.position.x + BoxingDataSeting.Instance.tempBossRoles[index].transform.localPosition.x,
            rolePos1.position.y + BoxingDataSeting.Instance.tempBossRoles[index].transform.localPosition.y,
            rolePos1.position.z + BoxingDataSeting.Instance.tempBossRoles[index].transform.localPosition.z),
            Quaternion.identity) as GameObject;
        // The role is moved to the out point right away, while rolePos keeps the offset spot
        // inside slot 1 computed above.
        go.transform.position = player1OutPoint.position;
        // Unity keeps the world position when transform.parent is assigned, so the role stays at
        // the out point; because reparenting also adjusts local scale to keep world scale, the
        // prefab's local scale is restored next.
        go.transform.parent = rolePos1;
        go.transform.localScale = BoxingDataSeting.Instance.tempBossRoles[index].transform.localScale;
        // Everything below goes through other, so the prefab must carry NewRoleCtrl,
        // SkillsEffectCtrl, NewAttackCtrl, RoleSoundCtrl and AdvanceEffectCtrl components.
        gameRunTimeCtrl.combatAnimationManager.other = go.GetComponent<NewRoleCtrl>();
        gameRunTimeCtrl.combatAnimationManager.other.inPoint = player1InPoint;
        gameRunTimeCtrl.combatAnimationManager.other.outPoint = player1OutPoint;
        gameRunTimeCtrl.combatAnimationManager.other.GetComponent<SkillsEffectCtrl>().soundsCtrl = gameRunTimeCtrl.soundsCtrl;
        gameRunTimeCtrl.combatAnimationManager.other.rolePos.x = rolePos1.position.x + BoxingDataSeting.Instance.tempBossRoles[index].transform.localPosition.x;
        gameRunTimeCtrl.combatAnimationManager.other.rolePos.y = rolePos1.position.y+ BoxingDataSeting.Instance.tempBossRoles[index].transform.localPosition.y;
        gameRunTimeCtrl.combatAnimationManager.other.rolePos.z = rolePos1.position.z + BoxingDataSeting.Instance.tempBossRoles[index].transform.localPosition.z;
        // Skill IDs are (index + 1) * 1000 plus 100, 200 or 300 for the skill number, plus level
        // 1. Index 0 gives 1101, 1201 and 1301; index 2 gives 3101, 3201 and 3301.
        int skillID = (index + 1) * 1000 + 100 + 1;
        uint tempSkillUI = (uint)skillID;
        SkillTemplate skill = DataManager.GetSkillData(tempSkillUI);
        // Each skill is handed to NewAttackCtrl and to the effect controller under the matching
        // number 1 to 3, without clearing NewAttackCtrl first.
        gameRunTimeCtrl.combatAnimationManager.other.GetComponent<NewAttackCtrl>().SetData(skill);
        gameRunTimeCtrl.combatAnimationManager.other.GetComponent<SkillsEffectCtrl>()
            .SetMsg(1, skill.firstEffect, skill.courseEffect, skill.hitEffect, skill.firstSound, skill.courseSound, skill.hitSound);


        int skillID2 = (index + 1) * 1000 + 200 + 1;
        uint tempSkillUI2 = (uint)skillID2;
        SkillTemplate skill2 = DataManager.GetSkillData(tempSkillUI2);
        gameRunTimeCtrl.combatAnimationManager.other.GetComponent<NewAttackCtrl>().SetData(skill2);
        gameRunTimeCtrl.combatAnimationManager.other.GetComponent<SkillsEffectCtrl>()
            .SetMsg(2, skill2.firstEffect, skill2.courseEffect, skill2.hitEffect, skill2.firstSound, skill2.courseSound, skill2.hitSound);


        int skillID3 = (index + 1) * 1000 + 300 + 1;
        uint tempSkillUI3 = (uint)skillID3;
        SkillTemplate skill3 = DataManager.GetSkillData(tempSkillUI3);
        gameRunTimeCtrl.combatAnimationManager.other.GetComponent<NewAttackCtrl>().SetData(skill3);
        gameRunTimeCtrl.combatAnimationManager.other.GetComponent<SkillsEffectCtrl>()
            .SetMsg(3, skill3.firstEffect, skill3.courseEffect, skill3.hitEffect, skill3.firstSound, skill3.courseSound, skill3.hitSound);

      
        gameRunTimeCtrl.combatAnimationManager.other.GetComponent<RoleSoundCtrl>().source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
        // The int overload of Random.Range excludes its upper bound, so the value passed is a
        // random whole number from 0 to 6.
        gameRunTimeCtrl.combatAnimationManager.other.GetComponent<AdvanceEffectCtrl>().ShowAdvanceEffect(UnityEngine.Random.Range(0,7));

        // The sound data uses whatever id the prefab's NewRoleCtrl already holds, since this
        // method never assigns one.
        gameRunTimeCtrl.combatAnimationManager.other.gameObject.GetComponent<RoleSoundCtrl>().SetData(gameRunTimeCtrl.combatAnimationManager.other.id);

    }

    /// <summary>
    /// 玩家1初始化结束事件
    /// </summary>
    public void Player1EndInit()
    {
        // Only raises the flag; Update turns it into one SetShowCome call. Assigned as endInit to
        // whichever role is built into player slot 1, whether player, friend or pet.
        player1EndInit = true;
    }

    /// <summary>
    /// 玩家2初始化结束事件
    /// </summary>
    public void Player2EndInit()
    {
        // Same as Player1EndInit for player slot 2; the player, friend or pet built into slot 2
        // gets this as endInit.
        player2EndInit = true;
    }

    /// <summary>
    /// 怪物1初始化结束事件
    /// </summary>
    public void Enemy1EndInit()
    {
        // Raises the flag for enemy slot 1; SetEnemy1Prefab assigns this to every enemy it builds.
        enemy1EndInit = true;
    }

    /// <summary>
    /// 怪物2初始化结束事件
    /// </summary>
    public void Enemy2EndInit()
    {
        // Raises the flag for enemy slot 2; SetEnemy2Prefab assigns this to every enemy it builds.
        enemy2EndInit = true;
    }

    /// <summary>
    /// Builds the local player's character, chooses its slot, computes HP and skill damage for the
    /// current mode, and stores it as player1 or player2. The slot chosen here must agree with
    /// ShowFriendPrefab and ShowPetPrefab, which place the companion in the other slot.
    /// </summary>
    public void ShowPlayerPrefab()
    {
        // Slot 1 is the default; the block below switches to slot 2 only under one condition.
        Transform tempOutPoint = player1OutPoint;
        Transform tempInPoint = player1InPoint;
        NewRoleCtrl.Role tempRole = NewRoleCtrl.Role.Player1;

        // Slot 2 is used only when pos is 2 and there is a pet or a friend; with pos 2 but no
        // companion the player falls back to slot 1 so the side is not left with an empty first
        // slot.
        if (PlayerDataCtrl.Instance.pos == 2)
        {
            if (PlayerDataCtrl.Instance.curPet.m_uID != 0 || BoxingDataSeting.Instance.friendMessage.m_unRoleID != 0)
            {
                tempOutPoint = player2OutPoint;
                tempInPoint = player2InPoint;
                tempRole = NewRoleCtrl.Role.Player2;
            }
        }



        // Unity destroys the object at the end of the frame; the field is overwritten below, so
        // the old role is no longer reachable from here.
        if (player != null)
        {
            Destroy(player.gameObject);
        }


        GameObject assetsPlayer;

        // A nonzero fashion ID is used directly as the resource name; otherwise roles is indexed
        // by job minus one, so job 3 loads roles[2]. Resources.Load returns null for a missing
        // name, and Instantiate would then fail.
        if (PlayerDataCtrl.Instance.curFashion != 0)
        {
            assetsPlayer = Resources.Load("Role2.0/" + PlayerDataCtrl.Instance.curFashion) as GameObject;
        }
        else
        {
            assetsPlayer = Resources.Load("Role2.0/" + roles[(PlayerDataCtrl.Instance.m_byJob - 1)]) as GameObject;
        }

        // The role is first parented to rolePos1 even for slot 2; the slot-2 branch below
        // reparents it to rolePos2 while keeping its world position at the slot-2 out point.
        GameObject goPlayer = Instantiate(assetsPlayer, tempOutPoint.position, Quaternion.identity) as GameObject;

        goPlayer.transform.parent = rolePos1;
        goPlayer.transform.localScale = assetsPlayer.transform.localScale;
        player = goPlayer.GetComponent<NewRoleCtrl>();
        player.id = PlayerDataCtrl.Instance.m_byJob;
        player.role = tempRole;
        // The player role receives the camera's move method, which the comment describes as the
        // zoom used during the opening animation.
        player.startCameraAnimation = gameRunTimeCtrl.cameraCtrl.ShowCameraMove;//开场动画时镜头拉伸比例
        player.inPoint = tempInPoint;
        player.outPoint = tempOutPoint;
        // All five talent rates come straight from PlayerDataCtrl; companions get theirs from
        // friendMessage or from pet passives instead.
        player.talentQishiTalentRate = PlayerDataCtrl.Instance.talentQishiTalentRate;
        player.talentKuangZhanTalentRate = PlayerDataCtrl.Instance.talentKuangZhanTalentRate;
        player.talentGongJianTalentRate = PlayerDataCtrl.Instance.talentGongJianTalentRate;
        player.talentFaShiTalentRate = PlayerDataCtrl.Instance.talentFaShiTalentRate;
        player.talentCikeTalentRate = PlayerDataCtrl.Instance.talentCikeTalentRate;
        player.midPoint = playerMidPos;
        player.typeRole = NewRoleCtrl.Type.Role;
        player.isPlayer = true;
        // Both advance components are optional on a prefab, hence the null checks; the stage and
        // job decide what they show.
        AdvanceEffectCtrl playerAd = player.gameObject.GetComponent<AdvanceEffectCtrl>();
        if (playerAd != null)
        {
            playerAd.ShowAdvanceEffect(PlayerDataCtrl.Instance.m_byStage);
        }
        AdvancePicCtrl advancePicCtrl = player.gameObject.GetComponent<AdvancePicCtrl>();
        if (advancePicCtrl != null)
        {
            advancePicCtrl.ShowAdvanceEffect(PlayerDataCtrl.Instance.m_byJob, PlayerDataCtrl.Instance.m_byStage);
        }
        // The inner test repeats the condition that chose slot 2, so it always holds here; the
        // branch ends in return, so the slot-1 code after it runs only for slot 1.
        if (tempRole == NewRoleCtrl.Role.Player2)
        {
            if (PlayerDataCtrl.Instance.curPet.m_uID != 0 || BoxingDataSeting.Instance.friendMessage.m_unRoleID != 0)
            {
                player.transform.parent = rolePos2;
                player2Name = PlayerDataCtrl.Instance.m_strName;
                player2NameMesh.text = player2Name;
                player2Level.text = PlayerDataCtrl.Instance.m_unLevel.ToString();
                player2EffectCtrl = player.gameObject.GetComponent<SkillsEffectCtrl>();
                player2EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
                player2SoundCtrl = player.gameObject.GetComponent<RoleSoundCtrl>();
                player2SoundCtrl.SetData(player.id);
                player2SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
                gameRunTimeCtrl.roleSoundsManager.player = player2SoundCtrl;
                // Boss mode multiplies attack by 1 + boss_playerNum and truncates; Refine adds
                // integer percentages, so blood 1000 with addHPRefine 15 becomes 1000 + 15000 /
                // 100 = 1150 and attack 333 with addDPSRefine 10 becomes 333 + 33 = 366. Every
                // other mode uses the raw values.
                if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
                {
                    player2DPS = (int)(PlayerDataCtrl.Instance.m_unAttack + PlayerDataCtrl.Instance.m_unAttack * boss_playerNum);
                    player2HP = PlayerDataCtrl.Instance.m_unBlood;
                }
                else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
                {
                    player2HP = PlayerDataCtrl.Instance.m_unBlood + PlayerDataCtrl.Instance.m_unBlood * BoxingDataSeting.Instance.addHPRefine / 100;
                    player2DPS = PlayerDataCtrl.Instance.m_unAttack + PlayerDataCtrl.Instance.m_unAttack * BoxingDataSeting.Instance.addDPSRefine / 100;
                }
                else
                {
                    player2HP = PlayerDataCtrl.Instance.m_unBlood;
                    player2DPS = PlayerDataCtrl.Instance.m_unAttack;
                }
                // The role's hp and the HP controller's slot value start equal, which is the full
                // bar for this slot.
                player.hp = player2HP;
                gameRunTimeCtrl.hpCtrl.player2HP = player2HP;


                int tempSkill1ID = 0;
                int tempSkill2ID = 0;
                int tempSkill3ID = 0;
                int tempSkill4ID = 0;


                // With a fashion, skill IDs come from the FashionTemplate; otherwise they are job
                // * 1000 + skill number * 100 + that skill's level, with skill 4 always level 1.
                // Job 2 with levels 3, 1 and 4 gives 2103, 2201, 2304 and 2401.
                if (PlayerDataCtrl.Instance.curFashion != 0)
                {
                    FashionTemplate fashion = DataManager.GetFashion((uint)PlayerDataCtrl.Instance.curFashion);
                    tempSkill1ID = (int)fashion.FashionSkill1;
                    tempSkill2ID = (int)fashion.FashionSkill2;
                    tempSkill3ID = (int)fashion.FashionSkill3;
                    tempSkill4ID = (int)fashion.FashionSkill4;
                }
                else
                {
                    tempSkill1ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 100 + PlayerDataCtrl.Instance.m_unSkillOneLevel;
                    tempSkill2ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 200 + PlayerDataCtrl.Instance.m_unSkillTwoLevel;
                    tempSkill3ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 300 + PlayerDataCtrl.Instance.m_unSkillThreeLevel;
                    tempSkill4ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 400 + 1;
                }
                

                // Effects, attack data and target count come from the ID chosen above, which may
                // be a fashion skill; damage is read afterwards from the job-based row. Without a
                // fashion both lookups hit the same row.
                SkillTemplate skill = DataManager.GetSkillData((uint)tempSkill1ID);
                player2EffectCtrl.SetMsg(1, skill.firstEffect, skill.courseEffect, skill.hitEffect, skill.firstSound, skill.courseSound, skill.hitSound);
                // NewAttackCtrl is cleared once, then receives skills 1 to 4 in that order through
                // SetData.
                player.gameObject.GetComponent<NewAttackCtrl>().ClearData();
                player.gameObject.GetComponent<NewAttackCtrl>().SetData(skill);
                // Hooks the role's combo reports into SavePlayerAttackNum so hightAttackNum
                // follows the player's best combo.
                player.gameObject.GetComponent<NewRoleCtrl>().saveHightAttackNum = SavePlayerAttackNum;
                player.skill1TargetNum = (int)skill.Target;
                skill = DataManager.GetSkillData((uint)(PlayerDataCtrl.Instance.m_byJob * 1000 + 100 + PlayerDataCtrl.Instance.m_unSkillOneLevel));
                // Integer damage: rate is truncated to int first, then multiplied by DPS, divided
                // by 100 and offset by value. Rate 150, DPS 400 and value 30 give 150 * 400 / 100
                // + 30 = 630.
                player2DPSSkill1 = (int)skill.rate * player2DPS / 100 + (int)skill.value;
                player.dpsSkill1 = player2DPSSkill1;


                SkillTemplate skill2 = DataManager.GetSkillData((uint)tempSkill2ID);
                player2EffectCtrl.SetMsg(2, skill2.firstEffect, skill2.courseEffect, skill2.hitEffect, skill2.firstSound, skill2.courseSound, skill2.hitSound);
                player.gameObject.GetComponent<NewAttackCtrl>().SetData(skill2);
                player.skill2TargetNum = (int)skill2.Target;
                skill2 = DataManager.GetSkillData((uint)(PlayerDataCtrl.Instance.m_byJob * 1000 + 200 + PlayerDataCtrl.Instance.m_unSkillTwoLevel));
                player2DPSSkill2 = (int)skill2.rate * player2DPS / 100 + (int)skill2.value;
                player.dpsSkill2 = player2DPSSkill2;


                SkillTemplate skill3 = DataManager.GetSkillData((uint)tempSkill3ID);
                player2EffectCtrl.SetMsg(3, skill3.firstEffect, skill3.courseEffect, skill3.hitEffect, skill3.firstSound, skill3.courseSound, skill3.hitSound);
                player.gameObject.GetComponent<NewAttackCtrl>().SetData(skill3);
                player.skill3TargetNum = (int)skill3.Target;
                skill3 = DataManager.GetSkillData((uint)(PlayerDataCtrl.Instance.m_byJob * 1000 + 300 + PlayerDataCtrl.Instance.m_unSkillThreeLevel));
                player2DPSSkill3 = (int)skill3.rate * player2DPS / 100 + (int)skill3.value;
                player.dpsSkill3 = player2DPSSkill3;

                // The fourth skill only sets effects, attack data and a target count; no damage
                // field is kept for it.
                SkillTemplate skill4 = DataManager.GetSkillData((uint)tempSkill4ID);
                player2EffectCtrl.SetMsg(4, skill4.firstEffect, skill4.courseEffect, skill4.hitEffect, skill4.firstSound, skill4.courseSound, skill4.hitSound);
                player.gameObject.GetComponent<NewAttackCtrl>().SetData(skill4);
                player.skill4TargetNum = (int)skill4.Target;

                // Skill 4 is the one whose start and end toggle the background effect in
                // Player2StartAttack and Player2EndAttack.
                player.startAttackEvent = Player2StartAttack;
                player.endAttackEvent = Player2EndAttack;
                player.roleDeathEvent = PlayerDeath;
                player.endInit = Player2EndInit;

                // player2 is set only after all setup, and the method returns; the companion in
                // slot 1 comes from ShowFriendPrefab or ShowPetPrefab.
                player2 = player;
                player.hitMsg = gameRunTimeCtrl.GetHit;
                return;
            }
        }
        // Reached when the player takes slot 1, including pos 2 without a pet or friend.
        Debuger.Deb.Log("玩家1号位");

        player.transform.parent = rolePos1;
        player1Name = PlayerDataCtrl.Instance.m_strName;
        player1NameMesh.text = player1Name;
        player1Level.text = PlayerDataCtrl.Instance.m_unLevel.ToString();
        player1EffectCtrl = player.gameObject.GetComponent<SkillsEffectCtrl>();
        player1EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
        player1SoundCtrl = player.gameObject.GetComponent<RoleSoundCtrl>();
        player1SoundCtrl.SetData(player.id);
        player1SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
        gameRunTimeCtrl.roleSoundsManager.player = player1SoundCtrl;
        // Same mode rules as the slot-2 branch: Boss bonus from boss_playerNum, Refine integer
        // percentages, raw values otherwise.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
        {
            player1DPS = (int)(PlayerDataCtrl.Instance.m_unAttack + PlayerDataCtrl.Instance.m_unAttack * boss_playerNum);
            player1HP = PlayerDataCtrl.Instance.m_unBlood;
        }
        else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
        {
            player1HP = PlayerDataCtrl.Instance.m_unBlood + PlayerDataCtrl.Instance.m_unBlood * BoxingDataSeting.Instance.addHPRefine / 100;
            player1DPS = PlayerDataCtrl.Instance.m_unAttack + PlayerDataCtrl.Instance.m_unAttack * BoxingDataSeting.Instance.addDPSRefine / 100;
        }
        else
        {
            player1HP = PlayerDataCtrl.Instance.m_unBlood;
            player1DPS = PlayerDataCtrl.Instance.m_unAttack;
        }
        player.hp = player1HP;
        gameRunTimeCtrl.hpCtrl.player1HP = player1HP;




        int skill1ID = 0;
        int skill2ID = 0;
        int skill3ID = 0;
        int skill4ID = 0;


        // Same ID scheme as for slot 2: fashion skills when a fashion is worn, job-based IDs with
        // the skill levels otherwise.
        if (PlayerDataCtrl.Instance.curFashion != 0)
        {
            FashionTemplate fashion = DataManager.GetFashion((uint)PlayerDataCtrl.Instance.curFashion);
            skill1ID = (int)fashion.FashionSkill1;
            skill2ID = (int)fashion.FashionSkill2;
            skill3ID = (int)fashion.FashionSkill3;
            skill4ID = (int)fashion.FashionSkill4;
        }
        else
        {
            skill1ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 100 + PlayerDataCtrl.Instance.m_unSkillOneLevel;
            skill2ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 200 + PlayerDataCtrl.Instance.m_unSkillTwoLevel;
            skill3ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 300 + PlayerDataCtrl.Instance.m_unSkillThreeLevel;
            skill4ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 400 + 1;
        }

        Debuger.Deb.Log(skill1ID);


        {
        SkillTemplate skill = DataManager.GetSkillData((uint)skill1ID);
        player1EffectCtrl.SetMsg(1, skill.firstEffect, skill.courseEffect, skill.hitEffect, skill.firstSound, skill.courseSound, skill.hitSound);
        // As in slot 2, NewAttackCtrl is cleared before the first skill and then receives skills 1
        // to 4 in order.
        player.gameObject.GetComponent<NewAttackCtrl>().ClearData();
        player.gameObject.GetComponent<NewAttackCtrl>().SetData(skill);
        player.gameObject.GetComponent<NewRoleCtrl>().saveHightAttackNum = SavePlayerAttackNum;
        player.skill1TargetNum = (int)skill.Target;
        skill = DataManager.GetSkillData((uint)(PlayerDataCtrl.Instance.m_byJob * 1000 + 100 + PlayerDataCtrl.Instance.m_unSkillOneLevel));
        // Same integer formula as slot 2, based on player1DPS; SetRefineData and Boss_SetPlayerDPS
        // later overwrite or raise this value.
        player1DPSSkill1 = (int)skill.rate * player1DPS / 100 + (int)skill.value;
        player.dpsSkill1 = player1DPSSkill1;


        SkillTemplate skill2 = DataManager.GetSkillData((uint)skill2ID);
        player1EffectCtrl.SetMsg(2, skill2.firstEffect, skill2.courseEffect, skill2.hitEffect, skill2.firstSound, skill2.courseSound, skill2.hitSound);
        player.gameObject.GetComponent<NewAttackCtrl>().SetData(skill2);
        player.skill2TargetNum = (int)skill2.Target;
        skill2 = DataManager.GetSkillData((uint)(PlayerDataCtrl.Instance.m_byJob * 1000 + 200 + PlayerDataCtrl.Instance.m_unSkillTwoLevel));
        player1DPSSkill2 = (int)skill2.rate * player1DPS / 100 + (int)skill2.value;
        player.dpsSkill2 = player1DPSSkill2;


        SkillTemplate skill3 = DataManager.GetSkillData((uint)skill3ID);
        player1EffectCtrl.SetMsg(3, skill3.firstEffect, skill3.courseEffect, skill3.hitEffect, skill3.firstSound, skill3.courseSound, skill3.hitSound);
        player.gameObject.GetComponent<NewAttackCtrl>().SetData(skill3);
        player.skill3TargetNum = (int)skill3.Target;
        skill3 = DataManager.GetSkillData((uint)(PlayerDataCtrl.Instance.m_byJob * 1000 + 300 + PlayerDataCtrl.Instance.m_unSkillThreeLevel));
        player1DPSSkill3 = (int)skill3.rate * player1DPS / 100 + (int)skill3.value;
        player.dpsSkill3 = player1DPSSkill3;

        SkillTemplate skill4 = DataManager.GetSkillData((uint)skill4ID);
        player1EffectCtrl.SetMsg(4, skill4.firstEffect, skill4.courseEffect, skill4.hitEffect, skill4.firstSound, skill4.courseSound, skill4.hitSound);
        player.gameObject.GetComponent<NewAttackCtrl>().SetData(skill4);
        player.skill4TargetNum = (int)skill4.Target;

        player.startAttackEvent = Player1StartAttack;
        player.endAttackEvent = Player1EndAttack;
        }
        // The death and end-of-init hooks sit outside the block but still run for every slot-1
        // setup.
        player.roleDeathEvent = PlayerDeath;
        player.endInit = Player1EndInit;
       
        // From here the slot-1 methods (hit numbers, resurgence, refine data) address the player
        // through player1.
        player1 = player;
        player.hitMsg = gameRunTimeCtrl.GetHit;
    }

    /// <summary>
    /// Builds the friend from friendMessage into the slot opposite the player: pos 1 puts it in
    /// slot 2, pos 2 in slot 1. Its HP and attack come straight from the message with no Boss or
    /// Refine bonus.
    /// </summary>
    public void ShowFriendPrefab()
    {
        // The previous friend is removed before any check, so a call with no friend configured
        // still clears the old one.
        if (friend != null)
        {
            Destroy(friend.gameObject);
        }
        if (BoxingDataSeting.Instance.friendMessage.m_unRoleID != 0)
        {
            // pos 1 means the player took slot 1, so the friend goes to slot 2 with the slot-2
            // points, parent and callbacks.
            if (PlayerDataCtrl.Instance.pos == 1)
            {
                GameObject tempFriend;
                if (BoxingDataSeting.Instance.friendMessage.fashionID != 0)
                {
                    // Friend prefabs follow the player's rule: fashion ID as resource name,
                    // otherwise roles indexed by race minus one.
                    tempFriend = Resources.Load("Role2.0/" + BoxingDataSeting.Instance.friendMessage.fashionID) as GameObject;
                }
                else
                {
                    tempFriend = Resources.Load("Role2.0/" + roles[(BoxingDataSeting.Instance.friendMessage.m_unRace - 1)]) as GameObject;
                }

                GameObject gofriend = Instantiate(tempFriend, player2OutPoint.position, Quaternion.identity) as GameObject;
                gofriend.transform.parent = rolePos2;
                gofriend.transform.localScale = tempFriend.transform.localScale;
                friend = gofriend.GetComponent<NewRoleCtrl>();
                friend.id = BoxingDataSeting.Instance.friendMessage.m_unRace;
                friend.role = NewRoleCtrl.Role.Player2;
                friend.typeRole = NewRoleCtrl.Type.Role;
                friend.inPoint = player2InPoint;
                friend.outPoint = player2OutPoint;
                friend.endInit = Player2EndInit;
                friend.midPoint = playerMidPos;
                // Talents and the special effects (chaos, sleep, instant kill, rebirth) are copied
                // from the message as prepared values, unlike pets whose values are resolved from
                // passive skills.
                friend.talentQishiTalentRate = BoxingDataSeting.Instance.friendMessage.talentQishiTalentRate;
                friend.talentKuangZhanTalentRate = BoxingDataSeting.Instance.friendMessage.talentKuangZhanTalentRate;
                friend.talentGongJianTalentRate = BoxingDataSeting.Instance.friendMessage.talentGongJianTalentRate;
                friend.talentFaShiTalentRate = BoxingDataSeting.Instance.friendMessage.talentFaShiTalentRate;
                friend.talentCikeTalentRate = BoxingDataSeting.Instance.friendMessage.talentCikeTalentRate;
                friend.chaos = BoxingDataSeting.Instance.friendMessage.chaos;
                friend.sleep = BoxingDataSeting.Instance.friendMessage.sleep;
                friend.seckillRate = BoxingDataSeting.Instance.friendMessage.seckillRate;
                friend.seckillNum = BoxingDataSeting.Instance.friendMessage.seckillNum;
                friend.rebirthRate = BoxingDataSeting.Instance.friendMessage.rebirthRate;
                friend.rebirthNum = BoxingDataSeting.Instance.friendMessage.rebirthNum;
                player2EffectCtrl = friend.gameObject.GetComponent<SkillsEffectCtrl>();
                player2EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
                player2SoundCtrl = friend.gameObject.GetComponent<RoleSoundCtrl>();
                player2SoundCtrl.SetData(friend.id);
                player2SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
                // The friend's sound controller is registered as roleSoundsManager.friend, the
                // same place a pet's sound controller goes.
                gameRunTimeCtrl.roleSoundsManager.friend = player2SoundCtrl;
                AdvanceEffectCtrl ad = friend.gameObject.GetComponent<AdvanceEffectCtrl>();
                if (ad != null)
                {
                    ad.ShowAdvanceEffect(BoxingDataSeting.Instance.friendMessage.m_ubStage);
                }
                AdvancePicCtrl advancePicCtrl = friend.gameObject.GetComponent<AdvancePicCtrl>();
                if (advancePicCtrl != null)
                {
                    advancePicCtrl.ShowAdvanceEffect(BoxingDataSeting.Instance.friendMessage.m_unRace, BoxingDataSeting.Instance.friendMessage.m_ubStage);
                }
                player2Name = BoxingDataSeting.Instance.friendMessage.m_szName;
                player2NameMesh.text = player2Name;
                player2Level.text = BoxingDataSeting.Instance.friendMessage.m_ubLevel.ToString();
                // Raw values from the message; the casts to int mean values above int.MaxValue
                // would wrap.
                player2HP = (int)BoxingDataSeting.Instance.friendMessage.m_unBlood;
                player2DPS = (int)BoxingDataSeting.Instance.friendMessage.m_unAttack;
                friend.hp = player2HP;
                gameRunTimeCtrl.hpCtrl.player2HP = player2HP;




                int tempSkill1ID = 0;
                int tempSkill2ID = 0;
                int tempSkill3ID = 0;
                int tempSkill4ID = 0;


                // Same ID scheme as the player, with race in place of job and the friend's own
                // skill levels.
                if (BoxingDataSeting.Instance.friendMessage.fashionID != 0)
                {
                    FashionTemplate fashion = DataManager.GetFashion((uint)BoxingDataSeting.Instance.friendMessage.fashionID);
                    tempSkill1ID = (int)fashion.FashionSkill1;
                    tempSkill2ID = (int)fashion.FashionSkill2;
                    tempSkill3ID = (int)fashion.FashionSkill3;
                    tempSkill4ID = (int)fashion.FashionSkill4;

                }
                else
                {
                    tempSkill1ID = BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 100 + BoxingDataSeting.Instance.friendMessage.m_ubSkillOneLevel;
                    tempSkill2ID = BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 200 + BoxingDataSeting.Instance.friendMessage.m_ubSkillTwoLevel;
                    tempSkill3ID = BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 300 + BoxingDataSeting.Instance.friendMessage.m_ubSkillThreeLevel;
                    tempSkill4ID = BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 400 + 1;
                }






                // Effects, attack data and target count follow the possibly fashion-based ID,
                // while damage is read from the race-based row below.
                SkillTemplate tempSkill = DataManager.GetSkillData((uint)tempSkill1ID);
                player2EffectCtrl.SetMsg(1, tempSkill.firstEffect, tempSkill.courseEffect, tempSkill.hitEffect, tempSkill.firstSound, tempSkill.courseSound, tempSkill.hitSound);
                // NewAttackCtrl is not cleared here; skills 1 to 4 are added to the freshly
                // instantiated controller in order.
                friend.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill);
                friend.skill1TargetNum = (int)tempSkill.Target;
                tempSkill = DataManager.GetSkillData((uint)(BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 100 + BoxingDataSeting.Instance.friendMessage.m_ubSkillOneLevel));
                // Same damage formula as the player's, based on the friend's raw attack.
                player2DPSSkill1 = (int)tempSkill.rate * player2DPS / 100 + (int)tempSkill.value;
                friend.dpsSkill1 = player2DPSSkill1;





                SkillTemplate tempSkill2 = DataManager.GetSkillData((uint)tempSkill2ID);
                player2EffectCtrl.SetMsg(2, tempSkill2.firstEffect, tempSkill2.courseEffect, tempSkill2.hitEffect, tempSkill2.firstSound, tempSkill2.courseSound, tempSkill2.hitSound);
                friend.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill2);
                friend.skill2TargetNum = (int)tempSkill2.Target;
                tempSkill2 = DataManager.GetSkillData((uint)(BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 200 + BoxingDataSeting.Instance.friendMessage.m_ubSkillTwoLevel));
                player2DPSSkill2 = (int)tempSkill2.rate * player2DPS / 100 + (int)tempSkill2.value;
                friend.dpsSkill2 = player2DPSSkill2;



                SkillTemplate tempSkill3 = DataManager.GetSkillData((uint)tempSkill3ID);
                player2EffectCtrl.SetMsg(3, tempSkill3.firstEffect, tempSkill3.courseEffect, tempSkill3.hitEffect, tempSkill3.firstSound, tempSkill3.courseSound, tempSkill3.hitSound);
                friend.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill3);
                friend.skill3TargetNum = (int)tempSkill3.Target;
                // The hit callback is set between skill steps; nothing in the skill setup depends
                // on it.
                friend.hitMsg = gameRunTimeCtrl.GetHit;
                tempSkill3 = DataManager.GetSkillData((uint)(BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 300 + BoxingDataSeting.Instance.friendMessage.m_ubSkillThreeLevel));
                player2DPSSkill3 = (int)tempSkill3.rate * player2DPS / 100 + (int)tempSkill3.value;
                friend.dpsSkill3 = player2DPSSkill3;

                SkillTemplate tempSkill4 = DataManager.GetSkillData((uint)tempSkill4ID);
                player2EffectCtrl.SetMsg(4, tempSkill4.firstEffect, tempSkill4.courseEffect, tempSkill4.hitEffect, tempSkill4.firstSound, tempSkill4.courseSound, tempSkill4.hitSound);
                friend.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill4);
                friend.skill4TargetNum = (int)tempSkill4.Target;
                // The friend becomes slot 2 and gets the slot-2 attack events, so its skill 4
                // toggles the background effect.
                player2 = friend;

                player2.startAttackEvent = Player2StartAttack;
                player2.endAttackEvent = Player2EndAttack;
            }
            else if (PlayerDataCtrl.Instance.pos == 2)
            {
                GameObject tempFriend;
                if (BoxingDataSeting.Instance.friendMessage.fashionID != 0)
                {
                    tempFriend = Resources.Load("Role2.0/" + BoxingDataSeting.Instance.friendMessage.fashionID) as GameObject;
                }
                else
                {
                    tempFriend = Resources.Load("Role2.0/" + roles[(BoxingDataSeting.Instance.friendMessage.m_unRace - 1)]) as GameObject;
                }
                GameObject gofriend = Instantiate(tempFriend, player1OutPoint.position, Quaternion.identity) as GameObject;
                gofriend.transform.parent = rolePos1;
                gofriend.transform.localScale = tempFriend.transform.localScale;
                friend = gofriend.GetComponent<NewRoleCtrl>();
                friend.id = BoxingDataSeting.Instance.friendMessage.m_unRace;
                friend.role = NewRoleCtrl.Role.Player1;
                friend.typeRole = NewRoleCtrl.Type.Role;
                friend.inPoint = player1InPoint;
                friend.outPoint = player1OutPoint;
                // Slot-1 roles report the end of their init through Player1EndInit, which Update
                // turns into the entrance animation.
                friend.endInit = Player1EndInit;
                friend.midPoint = playerMidPos;
                player1EffectCtrl = friend.gameObject.GetComponent<SkillsEffectCtrl>();
                player1EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
                player1SoundCtrl = friend.gameObject.GetComponent<RoleSoundCtrl>();
                player1SoundCtrl.SetData(friend.id);
                player1SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
                gameRunTimeCtrl.roleSoundsManager.friend = player1SoundCtrl;
                AdvanceEffectCtrl ad = friend.gameObject.GetComponent<AdvanceEffectCtrl>();
                if (ad != null)
                {
                    ad.ShowAdvanceEffect(BoxingDataSeting.Instance.friendMessage.m_ubStage);
                }
                AdvancePicCtrl advancePicCtrl = friend.gameObject.GetComponent<AdvancePicCtrl>();
                if (advancePicCtrl != null)
                {
                    advancePicCtrl.ShowAdvanceEffect(BoxingDataSeting.Instance.friendMessage.m_unRace, BoxingDataSeting.Instance.friendMessage.m_ubStage);
                }

                player1Name = BoxingDataSeting.Instance.friendMessage.m_szName;
                player1NameMesh.text = player1Name;
                player1Level.text = BoxingDataSeting.Instance.friendMessage.m_ubLevel.ToString();
                // Slot-1 base values; SetRefineData reads player1HP and player1DPS when it
                // rescales a slot-1 companion.
                player1HP = (int)BoxingDataSeting.Instance.friendMessage.m_unBlood;
                player1DPS = (int)BoxingDataSeting.Instance.friendMessage.m_unAttack;
                friend.hp = player1HP;
                gameRunTimeCtrl.hpCtrl.player1HP = player1HP;


                int tempSkill1ID = 0;
                int tempSkill2ID = 0;
                int tempSkill3ID = 0;
                int tempSkill4ID = 0;


                if (BoxingDataSeting.Instance.friendMessage.fashionID != 0)
                {
                    FashionTemplate fashion = DataManager.GetFashion((uint)BoxingDataSeting.Instance.friendMessage.fashionID);
                    tempSkill1ID = (int)fashion.FashionSkill1;
                    tempSkill2ID = (int)fashion.FashionSkill2;
                    tempSkill3ID = (int)fashion.FashionSkill3;
                    tempSkill4ID = (int)fashion.FashionSkill4;

                }
                else
                {
                    tempSkill1ID = BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 100 + BoxingDataSeting.Instance.friendMessage.m_ubSkillOneLevel;
                    tempSkill2ID = BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 200 + BoxingDataSeting.Instance.friendMessage.m_ubSkillTwoLevel;
                    tempSkill3ID = BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 300 + BoxingDataSeting.Instance.friendMessage.m_ubSkillThreeLevel;
                    tempSkill4ID = BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 400 + 1;
                }



                // Same split as for slot 2: visuals and targeting from the possibly fashion-based
                // ID, damage from the race-based row.
                SkillTemplate tempSkill = DataManager.GetSkillData((uint)tempSkill1ID);
                player1EffectCtrl.SetMsg(1, tempSkill.firstEffect, tempSkill.courseEffect, tempSkill.hitEffect, tempSkill.firstSound, tempSkill.courseSound, tempSkill.hitSound);
                friend.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill);
                friend.skill1TargetNum = (int)tempSkill.Target;
                tempSkill = DataManager.GetSkillData((uint)(BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 100 + BoxingDataSeting.Instance.friendMessage.m_ubSkillOneLevel));
                player1DPSSkill1 = (int)tempSkill.rate * player1DPS / 100 + (int)tempSkill.value;
                friend.dpsSkill1 = player1DPSSkill1;



                SkillTemplate tempSkill2 = DataManager.GetSkillData((uint)tempSkill2ID);
                player1EffectCtrl.SetMsg(2, tempSkill2.firstEffect, tempSkill2.courseEffect, tempSkill2.hitEffect, tempSkill2.firstSound, tempSkill2.courseSound, tempSkill2.hitSound);
                friend.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill2);
                friend.skill2TargetNum = (int)tempSkill2.Target;
                tempSkill2 = DataManager.GetSkillData((uint)(BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 200 + BoxingDataSeting.Instance.friendMessage.m_ubSkillTwoLevel));
                player1DPSSkill2 = (int)tempSkill2.rate * player1DPS / 100 + (int)tempSkill2.value;
                friend.dpsSkill2 = player1DPSSkill2;


                SkillTemplate tempSkill3 = DataManager.GetSkillData((uint)tempSkill3ID);
                player1EffectCtrl.SetMsg(3, tempSkill3.firstEffect, tempSkill3.courseEffect, tempSkill3.hitEffect, tempSkill3.firstSound, tempSkill3.courseSound, tempSkill3.hitSound);
                friend.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill3);
                friend.skill3TargetNum = (int)tempSkill3.Target;
                friend.hitMsg = gameRunTimeCtrl.GetHit;
                tempSkill3 = DataManager.GetSkillData((uint)(BoxingDataSeting.Instance.friendMessage.m_unRace * 1000 + 300 + BoxingDataSeting.Instance.friendMessage.m_ubSkillThreeLevel));
                player1DPSSkill3 = (int)tempSkill3.rate * player1DPS / 100 + (int)tempSkill3.value;
                friend.dpsSkill3 = player1DPSSkill3;



                SkillTemplate tempSkill4 = DataManager.GetSkillData((uint)tempSkill4ID);
                player1EffectCtrl.SetMsg(4, tempSkill4.firstEffect, tempSkill4.courseEffect, tempSkill4.hitEffect, tempSkill4.firstSound, tempSkill4.courseSound, tempSkill4.hitSound);
                friend.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill4);
                friend.skill4TargetNum = (int)tempSkill4.Target;


                // The friend becomes slot 1 and gets the slot-1 attack events.
                player1 = friend;

                player1.startAttackEvent = Player1StartAttack;
                player1.endAttackEvent = Player1EndAttack;
            }
        }
        else
        {
            // With no friend, only the owner field is cleared; player1 and player2 are left for
            // ShowPlayerPrefab and ShowPetPrefab to set.
            friend = null;
        }
    }


    /// <summary>
    /// Builds the player's pet into the slot opposite the player when there is no friend; friend
    /// and pet never share the battle. Pet HP and attack get the Refine bonus in float math, and
    /// its passives come from its three studied skills.
    /// </summary>
    public void ShowPetPrefab()
    {
        // The previous pet is removed first, so a call without a pet still clears the old one.
        if (pet != null)
        {
            Destroy(pet.gameObject);
        }
        if (BoxingDataSeting.Instance.friendMessage.m_unRoleID == 0 && PlayerDataCtrl.Instance.curPet.m_unPetID != 0)
        {
            // Pet prefabs live in the Enemy2.0 folder and are named by pet ID.
            GameObject tempPet = Resources.Load("Enemy2.0/" + PlayerDataCtrl.Instance.curPet.m_unPetID.ToString()) as GameObject;
            // pos 2 puts the pet in slot 1, pos 1 puts it in slot 2; any other pos builds nothing
            // here.
            if (PlayerDataCtrl.Instance.pos == 2)
            {
                GameObject gofriend = Instantiate(tempPet, player1OutPoint.position, Quaternion.identity) as GameObject;
                gofriend.transform.parent = rolePos1;
                gofriend.transform.localScale = tempPet.transform.localScale;
                pet = gofriend.GetComponent<NewRoleCtrl>();
                pet.id = (int)PlayerDataCtrl.Instance.curPet.m_unPetID;
                pet.inPoint = player1InPoint;
                pet.outPoint = player1OutPoint;
                pet.endInit = Player1EndInit;
                pet.midPoint = playerMidPos;
                // Each studied skill is resolved through GetTalentRate and sets at most one field
                // by TypeID. A later studied skill with the same TypeID overwrites an earlier one,
                // and TypeIDs outside 107 to 115 change nothing.
                SAttacker passiveSkill = PlayerDataCtrl.Instance.GetTalentRate((int)PlayerDataCtrl.Instance.curPet.m_unStudySkill1, false);
                if (passiveSkill.TypeID == 107)
                {
                    //气势回复
                    pet.talentQishiTalentRate = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 108)
                {
                    //狂战降低
                    pet.talentKuangZhanTalentRate = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 109)
                {
                    //攻坚
                    pet.talentGongJianTalentRate = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 110)
                {
                    //法师
                    pet.talentFaShiTalentRate = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 111)
                {
                    //刺客
                    pet.talentCikeTalentRate = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 112)
                {
                    //秒杀
                    pet.seckillRate = passiveSkill.Par_1;
                    // The instant-kill passive uses both parameters: Par_1 as its rate and Par_2
                    // as its count.
                    pet.seckillNum = passiveSkill.Par_2;
                }
                else if (passiveSkill.TypeID == 113)
                {
                    //催眠
                    pet.sleep = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 114)
                {
                    //重生
                    pet.rebirthRate = passiveSkill.Par_1;
                    // The rebirth passive likewise takes its rate from Par_1 and its count from
                    // Par_2.
                    pet.rebirthNum = passiveSkill.Par_2;
                }
                else if (passiveSkill.TypeID == 115)
                {
                    //混乱
                    pet.chaos = passiveSkill.Par_1;
                }
                // The second studied skill goes through the same TypeID mapping and can overwrite
                // what the first one set.
                SAttacker passiveSkill2 = PlayerDataCtrl.Instance.GetTalentRate((int)PlayerDataCtrl.Instance.curPet.m_unStudySkill2, false);
                if (passiveSkill2.TypeID == 107)
                {
                    //气势回复
                    pet.talentQishiTalentRate = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 108)
                {
                    //狂战降低
                    pet.talentKuangZhanTalentRate = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 109)
                {
                    //攻坚
                    pet.talentGongJianTalentRate = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 110)
                {
                    //法师
                    pet.talentFaShiTalentRate = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 111)
                {
                    //刺客
                    pet.talentCikeTalentRate = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 112)
                {
                    //秒杀
                    pet.seckillRate = passiveSkill2.Par_1;
                    pet.seckillNum = passiveSkill2.Par_2;
                }
                else if (passiveSkill2.TypeID == 113)
                {
                    //催眠
                    pet.sleep = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 114)
                {
                    //重生
                    pet.rebirthRate = passiveSkill2.Par_1;
                    pet.rebirthNum = passiveSkill2.Par_2;
                }
                else if (passiveSkill2.TypeID == 115)
                {
                    //混乱
                    pet.chaos = passiveSkill2.Par_1;
                }
                // The third studied skill is applied last, so its values win over the first two
                // for any shared TypeID.
                SAttacker passiveSkill3 = PlayerDataCtrl.Instance.GetTalentRate((int)PlayerDataCtrl.Instance.curPet.m_unStudySkill3, false);
                if (passiveSkill3.TypeID == 107)
                {
                    //气势回复
                    pet.talentQishiTalentRate = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 108)
                {
                    //狂战降低
                    pet.talentKuangZhanTalentRate = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 109)
                {
                    //攻坚
                    pet.talentGongJianTalentRate = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 110)
                {
                    //法师
                    pet.talentFaShiTalentRate = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 111)
                {
                    //刺客
                    pet.talentCikeTalentRate = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 112)
                {
                    //秒杀
                    pet.seckillRate = passiveSkill3.Par_1;
                    pet.seckillNum = passiveSkill3.Par_2;
                }
                else if (passiveSkill3.TypeID == 113)
                {
                    //催眠
                    pet.sleep = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 114)
                {
                    //重生
                    pet.rebirthRate = passiveSkill3.Par_1;
                    pet.rebirthNum = passiveSkill3.Par_2;
                }
                else if (passiveSkill3.TypeID == 115)
                {
                    //混乱
                    pet.chaos = passiveSkill3.Par_1;
                }
                // Pets can rebirth; ReLive replays the entrance and refreshes the slot's HP bar
                // with the HP it comes back with.
                pet.reLive = ReLive;
                player1EffectCtrl = pet.gameObject.GetComponent<SkillsEffectCtrl>();
                player1EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
                player1SoundCtrl = pet.gameObject.GetComponent<RoleSoundCtrl>();
                player1SoundCtrl.SetData(pet.id);
                player1SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
                // The pet's sound controller is registered in the friend position of
                // roleSoundsManager.
                gameRunTimeCtrl.roleSoundsManager.friend = player1SoundCtrl;
                player1Name = PlayerDataCtrl.Instance.curPet.m_szPetName;
                player1NameMesh.text = player1Name;
                player1Level.text = PlayerDataCtrl.Instance.curPet.m_uLevel.ToString();
                pet.role = NewRoleCtrl.Role.Player1;

                // player1HP and player1DPS keep the pet's unscaled values; the scaled copies below
                // go to the role, so SetRefineData can rescale from the base again.
                player1HP = (int)PlayerDataCtrl.Instance.curPet.m_unBlood;
                player1DPS = (int)PlayerDataCtrl.Instance.curPet.m_unAttack;

                int pet1HP = player1HP;
                int pet1DPS = player1DPS;

                // Float percentages so the bonus is not cut to 0 by integer division: HP 800 with
                // addHPRefine 15 gives 800 + (int)(800 * 0.15) = 920.
                if(BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
                {
                    pet1HP = player1HP + (int)((player1HP) * (BoxingDataSeting.Instance.addHPRefine / 100.0f));
                    pet1DPS = player1DPS + (int)((player1DPS) * (BoxingDataSeting.Instance.addDPSRefine / 100.0f));
                }



                // The role and the HP bar get the scaled HP, while player1HP keeps the base.
                pet.hp = pet1HP;
                gameRunTimeCtrl.hpCtrl.player1HP = pet1HP;

                // Pet skills come from the PetSkill row for this pet ID; pets have three skills
                // and no fourth.
                PetSkill tempSkill = DataManager.GetPetSkill(PlayerDataCtrl.Instance.curPet.m_unPetID);


                SkillTemplate skill = DataManager.GetSkillData(tempSkill.Skill1ID);
                // Damage is based on the scaled pet1DPS, so in Refine the bonus carries into every
                // skill.
                player1DPSSkill1 = (int)skill.rate * pet1DPS / 100 + (int)skill.value;
                pet.dpsSkill1 = player1DPSSkill1;
                player1EffectCtrl.SetMsg(1, skill.firstEffect, skill.courseEffect, skill.hitEffect, skill.firstSound, skill.courseSound, skill.hitSound);
                pet.gameObject.GetComponent<NewAttackCtrl>().SetData(skill);
                pet.skill1TargetNum = (int)skill.Target;

                SkillTemplate skill2 = DataManager.GetSkillData(tempSkill.Skill2ID);
                player1DPSSkill2 = (int)skill2.rate * pet1DPS / 100 + (int)skill2.value;
                pet.dpsSkill2 = player1DPSSkill2;
                player1EffectCtrl.SetMsg(2, skill2.firstEffect, skill2.courseEffect, skill2.hitEffect, skill2.firstSound, skill2.courseSound, skill2.hitSound);
                pet.gameObject.GetComponent<NewAttackCtrl>().SetData(skill2);
                pet.skill2TargetNum = (int)skill2.Target;

                SkillTemplate skill3 = DataManager.GetSkillData(tempSkill.Skill3ID);
                player1DPSSkill3 = (int)skill3.rate * pet1DPS / 100 + (int)skill3.value;
                pet.dpsSkill3 = player1DPSSkill3;
                player1EffectCtrl.SetMsg(3, skill3.firstEffect, skill3.courseEffect, skill3.hitEffect, skill3.firstSound, skill3.courseSound, skill3.hitSound);
                pet.gameObject.GetComponent<NewAttackCtrl>().SetData(skill3);
                pet.skill3TargetNum = (int)skill3.Target;

                // The pet becomes slot 1 and gets the slot-1 attack events.
                player1 = pet;
                player1.startAttackEvent = Player1StartAttack;
                player1.endAttackEvent = Player1EndAttack;

            }
            else if (PlayerDataCtrl.Instance.pos == 1)
            {
                // Mirror of the slot-1 case: the pet spawns at the slot-2 out point under
                // rolePos2.
                GameObject gofriend = Instantiate(tempPet, player2OutPoint.position, Quaternion.identity) as GameObject;
                gofriend.transform.parent = rolePos2;
                gofriend.transform.localScale = tempPet.transform.localScale;
                pet = gofriend.GetComponent<NewRoleCtrl>();
                pet.id = (int)PlayerDataCtrl.Instance.curPet.m_unPetID;
                pet.inPoint = player2InPoint;
                pet.outPoint = player2OutPoint;
                pet.endInit = Player2EndInit;
                pet.midPoint = playerMidPos;
                // Same three-step passive mapping as in slot 1; later studied skills overwrite
                // earlier ones for the same TypeID.
                SAttacker passiveSkill = PlayerDataCtrl.Instance.GetTalentRate((int)PlayerDataCtrl.Instance.curPet.m_unStudySkill1, false);

                if (passiveSkill.TypeID == 107)
                {
                    //气势回复
                    pet.talentQishiTalentRate = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 108)
                {
                    //狂战降低
                    pet.talentKuangZhanTalentRate = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 109)
                {
                    //攻坚
                    pet.talentGongJianTalentRate = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 110)
                {
                    //法师
                    pet.talentFaShiTalentRate = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 111)
                {
                    //刺客
                    pet.talentCikeTalentRate = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 112)
                {
                    //秒杀
                    pet.seckillRate = passiveSkill.Par_1;
                    // Par_2 gives the instant-kill count for this studied skill.
                    pet.seckillNum = passiveSkill.Par_2;
                }
                else if (passiveSkill.TypeID == 113)
                {
                    //催眠
                    pet.sleep = passiveSkill.Par_1;
                }
                else if (passiveSkill.TypeID == 114)
                {
                    //重生
                    pet.rebirthRate = passiveSkill.Par_1;
                    // Par_2 gives the rebirth count for this studied skill.
                    pet.rebirthNum = passiveSkill.Par_2;
                }
                else if (passiveSkill.TypeID == 115)
                {
                    //混乱
                    pet.chaos = passiveSkill.Par_1;
                }
                // Second studied skill, same mapping.
                SAttacker passiveSkill2 = PlayerDataCtrl.Instance.GetTalentRate((int)PlayerDataCtrl.Instance.curPet.m_unStudySkill2, false);
                if (passiveSkill2.TypeID == 107)
                {
                    //气势回复
                    pet.talentQishiTalentRate = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 108)
                {
                    //狂战降低
                    pet.talentKuangZhanTalentRate = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 109)
                {
                    //攻坚
                    pet.talentGongJianTalentRate = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 110)
                {
                    //法师
                    pet.talentFaShiTalentRate = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 111)
                {
                    //刺客
                    pet.talentCikeTalentRate = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 112)
                {
                    //秒杀
                    pet.seckillRate = passiveSkill2.Par_1;
                    pet.seckillNum = passiveSkill2.Par_2;
                }
                else if (passiveSkill2.TypeID == 113)
                {
                    //催眠
                    pet.sleep = passiveSkill2.Par_1;
                }
                else if (passiveSkill2.TypeID == 114)
                {
                    //重生
                    pet.rebirthRate = passiveSkill2.Par_1;
                    pet.rebirthNum = passiveSkill2.Par_2;
                }
                else if (passiveSkill2.TypeID == 115)
                {
                    //混乱
                    pet.chaos = passiveSkill2.Par_1;
                }
                // Third studied skill, applied last.
                SAttacker passiveSkill3 = PlayerDataCtrl.Instance.GetTalentRate((int)PlayerDataCtrl.Instance.curPet.m_unStudySkill3, false);
                if (passiveSkill3.TypeID == 107)
                {
                    //气势回复
                    pet.talentQishiTalentRate = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 108)
                {
                    //狂战降低
                    pet.talentKuangZhanTalentRate = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 109)
                {
                    //攻坚
                    pet.talentGongJianTalentRate = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 110)
                {
                    //法师
                    pet.talentFaShiTalentRate = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 111)
                {
                    //刺客
                    pet.talentCikeTalentRate = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 112)
                {
                    //秒杀
                    pet.seckillRate = passiveSkill3.Par_1;
                    pet.seckillNum = passiveSkill3.Par_2;
                }
                else if (passiveSkill3.TypeID == 113)
                {
                    //催眠
                    pet.sleep = passiveSkill3.Par_1;
                }
                else if (passiveSkill3.TypeID == 114)
                {
                    //重生
                    pet.rebirthRate = passiveSkill3.Par_1;
                    pet.rebirthNum = passiveSkill3.Par_2;
                }
                else if (passiveSkill3.TypeID == 115)
                {
                    //混乱
                    pet.chaos = passiveSkill3.Par_1;
                }
                // As in slot 1, the pet revives through ReLive.
                pet.reLive = ReLive;
                player2EffectCtrl = pet.gameObject.GetComponent<SkillsEffectCtrl>();
                player2EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
                player2SoundCtrl = pet.gameObject.GetComponent<RoleSoundCtrl>();
                player2SoundCtrl.SetData(pet.id);
                player2SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
                gameRunTimeCtrl.roleSoundsManager.friend = player2SoundCtrl;
                player2Name = PlayerDataCtrl.Instance.curPet.m_szPetName;
                player2NameMesh.text = player2Name;
                player2Level.text = PlayerDataCtrl.Instance.curPet.m_uLevel.ToString();
                pet.role = NewRoleCtrl.Role.Player2;
                // player2HP and player2DPS keep the pet's base values; SetRefineData scales from
                // them when the player is in slot 1.
                player2HP = (int)PlayerDataCtrl.Instance.curPet.m_unBlood;
                player2DPS = (int)PlayerDataCtrl.Instance.curPet.m_unAttack;

                int pet2HP = player2HP;
                int pet2DPS = player2DPS;

                // Same float percentage bonus as slot 1; for example attack 250 with addDPSRefine
                // 20 becomes 250 + 50 = 300.
                if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
                {
                    pet2HP = player2HP + (int)((player2HP) * (BoxingDataSeting.Instance.addHPRefine / 100.0f));
                    pet2DPS = player2DPS + (int)((player2DPS) * (BoxingDataSeting.Instance.addDPSRefine / 100.0f));
                }

                Debuger.Deb.Log("宠物血量 = " + player2HP);
                pet.hp = pet2HP;
                gameRunTimeCtrl.hpCtrl.player2HP = pet2HP;
                PetSkill tempSkill = DataManager.GetPetSkill(PlayerDataCtrl.Instance.curPet.m_unPetID);

                SkillTemplate skill = DataManager.GetSkillData(tempSkill.Skill1ID);
                // Skill damage uses the scaled pet2DPS.
                player2DPSSkill1 = (int)skill.rate * pet2DPS / 100 + (int)skill.value;
                pet.dpsSkill1 = player2DPSSkill1;
                player2EffectCtrl.SetMsg(1, skill.firstEffect, skill.courseEffect, skill.hitEffect, skill.firstSound, skill.courseSound, skill.hitSound);
                pet.gameObject.GetComponent<NewAttackCtrl>().SetData(skill);
                pet.skill1TargetNum = (int)skill.Target;

                SkillTemplate skill2 = DataManager.GetSkillData(tempSkill.Skill2ID);
                player2DPSSkill2 = (int)skill2.rate * pet2DPS / 100 + (int)skill2.value;
                pet.dpsSkill2 = player2DPSSkill2;
                player2EffectCtrl.SetMsg(2, skill2.firstEffect, skill2.courseEffect, skill2.hitEffect, skill2.firstSound, skill2.courseSound, skill2.hitSound);
                pet.gameObject.GetComponent<NewAttackCtrl>().SetData(skill2);
                pet.skill2TargetNum = (int)skill2.Target;

                SkillTemplate skill3 = DataManager.GetSkillData(tempSkill.Skill3ID);
                player2DPSSkill3 = (int)skill3.rate * pet2DPS / 100 + (int)skill3.value;
                pet.dpsSkill3 = player2DPSSkill3;
                player2EffectCtrl.SetMsg(3, skill3.firstEffect, skill3.courseEffect, skill3.hitEffect, skill3.firstSound, skill3.courseSound, skill3.hitSound);
                pet.gameObject.GetComponent<NewAttackCtrl>().SetData(skill3);
                pet.skill3TargetNum = (int)skill3.Target;





                // The pet becomes slot 2 with the slot-2 attack events.
                player2 = pet;
                player2.startAttackEvent = Player2StartAttack;
                player2.endAttackEvent = Player2EndAttack;
            }
            // Set after either branch, so the pet reports hits and combos whichever slot it took.
            pet.hitMsg = gameRunTimeCtrl.GetHit;
            pet.saveHightAttackNum = SavePlayerAttackNum;

        }
        else
        {
            // Without a pet only the owner field and the slot-2 effect controller are cleared;
            // player1 and player2 stay as the other Show methods left them.
            pet = null;
            player2EffectCtrl = null;
        }
    }

    /// <summary>
    /// 显示危险提示
    /// </summary>
    public IEnumerator ShowDanger()
    {
        // Waits half a second, then plays the danger sound and the background warning;
        // SetEnemy1Prefab starts it as a coroutine for type-3 monsters outside Copy mode.
        yield return new WaitForSeconds(0.5f);
        SoundsCtrl.Instance.PlayDangerSound();
        gameRunTimeCtrl.backGroundCtrl.ShowDanger();
    }

    /// <summary>
    /// 设置敌人1的预设
    /// </summary>
    public bool SetEnemy1Prefab(int index)
    {
        // Replaces the enemy in slot 1 and returns true only when a new one was built. The old
        // enemy is destroyed and the field cleared first, so on a false return enemy1 is null.
        if (enemy1 != null)
        {
            Destroy(enemy1.gameObject);
            enemy1 = null;
        }
        // The ball is restarted before the mode is checked, so this happens even when no enemy
        // ends up being built.
        if (gameRunTimeCtrl.ballManager.IsStopBall())
        {
            gameRunTimeCtrl.ballManager.ReStartBall();
        }
        // The monster modes read enemies from the enemy message list by index; Plunder and
        // Challenge use an enemy role instead.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy ||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss ||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider || BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
        {
            // GetEnemyMessage fills monster1 by reference; both a true result and a non-null
            // monster are needed, otherwise the method ends with false.
            if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1, index))
            {
                if (monster1 != null)
                {



                    // In Copy mode the danger warning marks the final waves here, so type-3
                    // monsters do not start ShowDanger below.
                    if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
                    {
                        // With 5 entries, index 4 is the last one and triggers the warning.
                        if (index + 1 == BoxingDataSeting.Instance.enemyMessageList.Count)
                        {
                            Debuger.Deb.Log("最后一波");
                            SoundsCtrl.Instance.PlayDangerSound();
                            gameRunTimeCtrl.backGroundCtrl.ShowDanger();
                        }
                        else if (index + 2 == BoxingDataSeting.Instance.enemyMessageList.Count || BoxingDataSeting.Instance.enemyMessageList[index + 2] == null)
                        {
                            Debuger.Deb.Log("最后一波");
                            SoundsCtrl.Instance.PlayDangerSound();
                            gameRunTimeCtrl.backGroundCtrl.ShowDanger();
                        }
                    }

                    GameObject tempPrefeb = null;
                    // Monster prefabs are named by asset ID in the Enemy2.0 folder.
                    tempPrefeb = Resources.Load("Enemy2.0/" + monster1.assetID.ToString()) as GameObject;
                    GameObject go = Instantiate(tempPrefeb, enemy1OutPoint.position, Quaternion.identity) as GameObject;
                    go.transform.parent = enemyPos1;
                    go.transform.localScale = tempPrefeb.transform.localScale;
                    enemy1 = go.GetComponent<NewRoleCtrl>();
                    enemy1.role = NewRoleCtrl.Role.Enemy1;
                    // The wave index is kept on the role.
                    enemy1.index = index;
                    enemy1.hitMsg = gameRunTimeCtrl.GetHit;
                    enemy1.inPoint = enemy1InPoint;
                    enemy1.outPoint = enemy1OutPoint;
                    enemy1.id = (int)monster1.assetID;
                    enemy1Name = monster1.MonsterName;
                    enemy1NameMesh.text = enemy1Name;
                    enemy1Level.text = monster1.level.ToString();
                    // The gold this monster is worth is handed to the gold controller as the
                    // current value for enemy slot 1.
                    gameRunTimeCtrl.goldCtrl.curEnemy1Gold = (int)monster1.copygold;
                    // The object is activated explicitly in case the prefab was saved inactive.
                    go.SetActive(true);
                    enemy1.type = monster1.type;
                    enemy1EffectCtrl = enemy1.gameObject.GetComponent<SkillsEffectCtrl>();
                    enemy1EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
                    enemy1SoundCtrl = enemy1.gameObject.GetComponent<RoleSoundCtrl>();
                    enemy1SoundCtrl.SetData(enemy1.id);
                    enemy1SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
                    gameRunTimeCtrl.roleSoundsManager.enemy = enemy1SoundCtrl;
                    enemy1.endInit = Enemy1EndInit;
                    // Types 1 to 3 set the label color and indicators; any other type leaves color
                    // and indicators as the previous enemy left them.
                    switch (monster1.type)
                    {
                        case 1:
                            enemy1NameMesh.color = Color.white;
                            enemy1Pic[0].SetActive(false);
                            enemy1Pic[1].SetActive(false);
                            break;
                        case 2:
                            enemy1NameMesh.color = Color.yellow;
                            enemy1Pic[0].SetActive(true);
                            enemy1Pic[1].SetActive(false);
                            break;
                        case 3:
                            enemy1NameMesh.color = Color.red;
                            enemy1Pic[0].SetActive(false);
                            enemy1Pic[1].SetActive(true);
                            // Copy mode already warned through the wave check above, so only other
                            // modes start the delayed warning for type 3.
                            if (BoxingDataSeting.Instance.currentType != BoxingDataSeting.BoxingType.Copy)
                            {
                                StartCoroutine(ShowDanger());
                            }
                            break;
                    }


                    if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
                    {
                        // The int overload of Random.Range excludes its upper bound, and Range(0,
                        // 0) returns 0, so index 0 gives the factor 0.8. At index 5 the HP factor
                        // is 0.80 to 0.88 of monster HP.
                        enemy1HP = (int)((UnityEngine.Random.Range(0,index) * 0.02f + 0.8f) * monster1.HP);
                        // index minus a value from 0 to index lies between 0 and index, so at
                        // index 5 attack is 0.80 to 0.90 of the monster's attack.
                        enemy1DPS = (int)(((index - UnityEngine.Random.Range(0, index+1)) * 0.02f + 0.8f) * monster1.attack);
                    }
                    else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
                    {
                        // DragonLair takes HP from the totals held in BoxingDataSeting instead of
                        // the monster template; attack still comes from the template.
                        enemy1HP = BoxingDataSeting.Instance.totalEnemyHP;
                        enemy1.hp = BoxingDataSeting.Instance.curEnemyHP;
                        enemy1DPS = (int)monster1.attack;
                    }
                    else
                    {
                        enemy1HP = (int)monster1.HP;
                        enemy1DPS = (int)monster1.attack;
                    }



                    // The role and the HP controller start from the same value, which is the full
                    // bar for enemy slot 1.
                    enemy1.hp = enemy1HP;
                    gameRunTimeCtrl.hpCtrl.enemy1HP = enemy1HP;
                    // Monster skills come straight from the template's three IDs; monsters have no
                    // fourth skill.
                    var tempSkill1 = DataManager.GetSkillData(monster1.skillID1);
                    // Same damage formula as for players: rate 120, enemy1DPS 500 and value 0 give
                    // 600.
                    enemy1DPSSkill1 = (int)tempSkill1.rate * enemy1DPS / 100 + (int)tempSkill1.value;
                    enemy1.dpsSkill1 = enemy1DPSSkill1;
                    enemy1EffectCtrl.SetMsg(1, tempSkill1.firstEffect, tempSkill1.courseEffect, tempSkill1.hitEffect, tempSkill1.firstSound, tempSkill1.courseSound, tempSkill1.hitSound);
                    enemy1.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill1);
                    var tempSkill2 = DataManager.GetSkillData(monster1.skillID2);
                    enemy1DPSSkill2 = (int)tempSkill2.rate * enemy1DPS / 100 + (int)tempSkill2.value;
                    enemy1.dpsSkill2 = enemy1DPSSkill2;
                    enemy1EffectCtrl.SetMsg(2, tempSkill2.firstEffect, tempSkill2.courseEffect, tempSkill2.hitEffect, tempSkill2.firstSound, tempSkill2.courseSound, tempSkill2.hitSound);
                    enemy1.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill2);
                    var tempSkill3 = DataManager.GetSkillData(monster1.skillID3);
                    enemy1DPSSkill3 = (int)tempSkill3.rate * enemy1DPS / 100 + (int)tempSkill3.value;
                    enemy1.dpsSkill3 = enemy1DPSSkill3;
                    enemy1EffectCtrl.SetMsg(3, tempSkill3.firstEffect, tempSkill3.courseEffect, tempSkill3.hitEffect, tempSkill3.firstSound, tempSkill3.courseSound, tempSkill3.hitSound);
                    enemy1.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill3);
                    enemy1.skill1TargetNum = (int)tempSkill1.Target;
                    enemy1.skill2TargetNum = (int)tempSkill2.Target;
                    enemy1.skill3TargetNum = (int)tempSkill3.Target;

                    enemy1.midPoint = enemyMidPos;
                    enemy1.startAttackEvent = Enemy1StartAttack;
                    enemy1.endAttackEvent = Enemy1EndAttack;

                    // Monster passives come from the template's three passive IDs and use the same
                    // TypeID mapping as pets.
                    SAttacker passiveSkill1 = PlayerDataCtrl.Instance.GetTalentRate((int)monster1.PassiveSkillID1, false);
                    if (passiveSkill1.TypeID == 107)
                    {
                        //气势回复
                        enemy1.talentQishiTalentRate = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 108)
                    {
                        //狂战降低
                        enemy1.talentKuangZhanTalentRate = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 109)
                    {
                        //攻坚
                        enemy1.talentGongJianTalentRate = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 110)
                    {
                        //法师
                        enemy1.talentFaShiTalentRate = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 111)
                    {
                        //刺客
                        enemy1.talentCikeTalentRate = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 112)
                    {
                        //秒杀
                        enemy1.seckillRate = passiveSkill1.Par_1;
                        // Instant kill takes its count from Par_2.
                        enemy1.seckillNum = passiveSkill1.Par_2;
                    }
                    else if (passiveSkill1.TypeID == 113)
                    {
                        //催眠
                        enemy1.sleep = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 114)
                    {
                        //重生
                        enemy1.rebirthRate = passiveSkill1.Par_1;
                        // Rebirth takes its count from Par_2.
                        enemy1.rebirthNum = passiveSkill1.Par_2;
                    }
                    else if (passiveSkill1.TypeID == 115)
                    {
                        //混乱
                        enemy1.chaos = passiveSkill1.Par_1;
                    }

                    // Second passive, same mapping; it overwrites the first for a shared TypeID.
                    SAttacker passiveSkill2 = PlayerDataCtrl.Instance.GetTalentRate((int)monster1.PassiveSkillID2, false);
                    if (passiveSkill2.TypeID == 107)
                    {
                        //气势回复
                        enemy1.talentQishiTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 108)
                    {
                        //狂战降低
                        enemy1.talentKuangZhanTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 109)
                    {
                        //攻坚
                        enemy1.talentGongJianTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 110)
                    {
                        //法师
                        enemy1.talentFaShiTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 111)
                    {
                        //刺客
                        enemy1.talentCikeTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 112)
                    {
                        //秒杀
                        enemy1.seckillRate = passiveSkill2.Par_1;
                        enemy1.seckillNum = passiveSkill2.Par_2;
                    }
                    else if (passiveSkill2.TypeID == 113)
                    {
                        //催眠
                        enemy1.sleep = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 114)
                    {
                        //重生
                        enemy1.rebirthRate = passiveSkill2.Par_1;
                        enemy1.rebirthNum = passiveSkill2.Par_2;
                    }
                    else if (passiveSkill2.TypeID == 115)
                    {
                        //混乱
                        enemy1.chaos = passiveSkill2.Par_1;
                    }

                    // Third passive, applied last.
                    SAttacker passiveSkill3 = PlayerDataCtrl.Instance.GetTalentRate((int)monster1.PassiveSkillID3, false);
                    if (passiveSkill3.TypeID == 107)
                    {
                        //气势回复
                        enemy1.talentQishiTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 108)
                    {
                        //狂战降低
                        enemy1.talentKuangZhanTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 109)
                    {
                        //攻坚
                        enemy1.talentGongJianTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 110)
                    {
                        //法师
                        enemy1.talentFaShiTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 111)
                    {
                        //刺客
                        enemy1.talentCikeTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 112)
                    {
                        //秒杀
                        enemy1.seckillRate = passiveSkill3.Par_1;
                        enemy1.seckillNum = passiveSkill3.Par_2;
                    }
                    else if (passiveSkill3.TypeID == 113)
                    {
                        //催眠
                        enemy1.sleep = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 114)
                    {
                        //重生
                        enemy1.rebirthRate = passiveSkill3.Par_1;
                        enemy1.rebirthNum = passiveSkill3.Par_2;
                    }
                    else if (passiveSkill3.TypeID == 115)
                    {
                        //混乱
                        enemy1.chaos = passiveSkill3.Par_1;
                    }
                    // Success is reported only after the monster is fully built.
                    return true;
                }
            }
        }
        else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Plunder ||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Challenge)
        {
            //点选竞技场，夺宝，夺宝时没有小队怪物
            if (BoxingDataSeting.Instance.GetEnemyMessage(ref enemyRole1))
            {
                // Mirrors the player's rule: an enemy in slot 2 with a pet puts the pet in enemy
                // slot 1.
                if (BoxingDataSeting.Instance.enemyPos == 2 && BoxingDataSeting.Instance.enemyPetMessages.m_unPetID != 0)
                {
                    // The enemy's pet uses the pet prefab folder and its pet ID, like the player's
                    // pet.
                    GameObject tempRoleEnemy = Resources.Load("Enemy2.0/" + BoxingDataSeting.Instance.enemyPetMessages.m_unPetID.ToString()) as GameObject;
                    GameObject goEnemy = Instantiate(tempRoleEnemy, enemy1OutPoint.position, Quaternion.identity) as GameObject;
                    goEnemy.transform.parent = enemyPos1;
                    goEnemy.transform.localScale = tempRoleEnemy.transform.localScale;
                    enemy1 = goEnemy.GetComponent<NewRoleCtrl>();
                    enemy1.id = (int)BoxingDataSeting.Instance.enemyPetMessages.m_unPetID;
                    enemy1.hitMsg = gameRunTimeCtrl.GetHit;
                    enemy1.inPoint = enemy1InPoint;
                    enemy1.outPoint = enemy1OutPoint;
                    enemy1.endInit = Enemy1EndInit;
                   
                    // The enemy pet's studied skills go through the same TypeID mapping as the
                    // player's pet.
                    SAttacker passiveSkill = PlayerDataCtrl.Instance.GetTalentRate((int)BoxingDataSeting.Instance.enemyPetMessages.m_unStudySkill1, false);
                    if (passiveSkill.TypeID == 107)
                    {
                        //气势回复
                        enemy1.talentQishiTalentRate = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 108)
                    {
                        //狂战降低
                        enemy1.talentKuangZhanTalentRate = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 109)
                    {
                        //攻坚
                        enemy1.talentGongJianTalentRate = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 110)
                    {
                        //法师
                        enemy1.talentFaShiTalentRate = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 111)
                    {
                        //刺客
                        enemy1.talentCikeTalentRate = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 112)
                    {
                        //秒杀
                        enemy1.seckillRate = passiveSkill.Par_1;
                        // Par_2 gives the instant-kill count.
                        enemy1.seckillNum = passiveSkill.Par_2;
                    }
                    else if (passiveSkill.TypeID == 113)
                    {
                        //催眠
                        enemy1.sleep = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 114)
                    {
                        //重生
                        enemy1.rebirthRate = passiveSkill.Par_1;
                        // Par_2 gives the rebirth count.
                        enemy1.rebirthNum = passiveSkill.Par_2;
                    }
                    else if (passiveSkill.TypeID == 115)
                    {
                        //混乱
                        enemy1.chaos = passiveSkill.Par_1;
                    }
                    // Second studied skill, same mapping.
                    SAttacker passiveSkill2 = PlayerDataCtrl.Instance.GetTalentRate((int)BoxingDataSeting.Instance.enemyPetMessages.m_unStudySkill2, false);
                    if (passiveSkill2.TypeID == 107)
                    {
                        //气势回复
                        enemy1.talentQishiTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 108)
                    {
                        //狂战降低
                        enemy1.talentKuangZhanTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 109)
                    {
                        //攻坚
                        enemy1.talentGongJianTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 110)
                    {
                        //法师
                        enemy1.talentFaShiTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 111)
                    {
                        //刺客
                        enemy1.talentCikeTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 112)
                    {
                        //秒杀
                        enemy1.seckillRate = passiveSkill2.Par_1;
                        enemy1.seckillNum = passiveSkill2.Par_2;
                    }
                    else if (passiveSkill2.TypeID == 113)
                    {
                        //催眠
                        enemy1.sleep = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 114)
                    {
                        //重生
                        enemy1.rebirthRate = passiveSkill2.Par_1;
                        enemy1.rebirthNum = passiveSkill2.Par_2;
                    }
                    else if (passiveSkill2.TypeID == 115)
                    {
                        //混乱
                        enemy1.chaos = passiveSkill2.Par_1;
                    }
                    // Third studied skill, applied last.
                    SAttacker passiveSkill3 = PlayerDataCtrl.Instance.GetTalentRate((int)BoxingDataSeting.Instance.enemyPetMessages.m_unStudySkill3, false);
                    if (passiveSkill3.TypeID == 107)
                    {
                        //气势回复
                        enemy1.talentQishiTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 108)
                    {
                        //狂战降低
                        enemy1.talentKuangZhanTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 109)
                    {
                        //攻坚
                        enemy1.talentGongJianTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 110)
                    {
                        //法师
                        enemy1.talentFaShiTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 111)
                    {
                        //刺客
                        enemy1.talentCikeTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 112)
                    {
                        //秒杀
                        enemy1.seckillRate = passiveSkill3.Par_1;
                        enemy1.seckillNum = passiveSkill3.Par_2;
                    }
                    else if (passiveSkill3.TypeID == 113)
                    {
                        //催眠
                        enemy1.sleep = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 114)
                    {
                        //重生
                        enemy1.rebirthRate = passiveSkill3.Par_1;
                        enemy1.rebirthNum = passiveSkill3.Par_2;
                    }
                    else if (passiveSkill3.TypeID == 115)
                    {
                        //混乱
                        enemy1.chaos = passiveSkill3.Par_1;
                    }
                    // An enemy pet revives through ReLive, which updates the enemy slot-1 HP bar.
                    enemy1.reLive = ReLive;
                    enemy1EffectCtrl = enemy1.gameObject.GetComponent<SkillsEffectCtrl>();
                    enemy1EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
                    enemy1SoundCtrl = enemy1.gameObject.GetComponent<RoleSoundCtrl>();
                    enemy1SoundCtrl.SetData(enemy1.id);
                    enemy1SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
                    enemy1Name = BoxingDataSeting.Instance.enemyPetMessages.m_szPetName;
                    enemy1NameMesh.text = enemy1Name;
                    enemy1Level.text = BoxingDataSeting.Instance.enemyPetMessages.m_uLevel.ToString();
                    enemy1.role = NewRoleCtrl.Role.Enemy1;
                    // Pets have no monster type, so the label is reset to white.
                    enemy1NameMesh.color = Color.white;
                    // Enemy pet stats are used raw, with no mode bonus.
                    enemy1HP = (int)BoxingDataSeting.Instance.enemyPetMessages.m_unBlood;
                    enemy1DPS = (int)BoxingDataSeting.Instance.enemyPetMessages.m_unAttack;
                    enemy1.hp = enemy1HP;
                    gameRunTimeCtrl.hpCtrl.enemy1HP = enemy1HP;
                    // Three skills from the PetSkill row of the enemy pet; no fourth skill.
                    PetSkill tempSkill = DataManager.GetPetSkill(BoxingDataSeting.Instance.enemyPetMessages.m_unPetID);
                    
                    var skill = DataManager.GetSkillData(tempSkill.Skill1ID);
                    enemy1DPSSkill1 = (int)skill.rate * enemy1DPS / 100 + (int)skill.value;
                    enemy1.dpsSkill1 = enemy1DPSSkill1;
                    enemy1EffectCtrl.SetMsg(1, skill.firstEffect, skill.courseEffect, skill.hitEffect, skill.firstSound, skill.courseSound, skill.hitSound);
                    enemy1.gameObject.GetComponent<NewAttackCtrl>().SetData(skill);

                   

                    SkillTemplate skill2 = DataManager.GetSkillData(tempSkill.Skill2ID);
                    enemy1DPSSkill2 = (int)skill2.rate * enemy1DPS / 100 + (int)skill2.value;
                    enemy1.dpsSkill2 = enemy1DPSSkill2;
                    enemy1EffectCtrl.SetMsg(2, skill2.firstEffect, skill2.courseEffect, skill2.hitEffect, skill2.firstSound, skill2.courseSound, skill2.hitSound);
                    enemy1.gameObject.GetComponent<NewAttackCtrl>().SetData(skill2);


                    var skill3 = DataManager.GetSkillData(tempSkill.Skill3ID);
                    enemy1DPSSkill3 = (int)skill3.rate * enemy1DPS / 100 + (int)skill3.value;
                    enemy1.dpsSkill3 = enemy1DPSSkill3;
                    enemy1EffectCtrl.SetMsg(3, skill3.firstEffect, skill3.courseEffect, skill3.hitEffect, skill3.firstSound, skill3.courseSound, skill3.hitSound);
                    enemy1.gameObject.GetComponent<NewAttackCtrl>().SetData(skill3);
                    enemy1.skill1TargetNum = (int)skill.Target;
                    enemy1.skill2TargetNum = (int)skill2.Target;
                    enemy1.skill3TargetNum = (int)skill3.Target;
                }
                else
                {
                    // Otherwise the enemy player's own role takes slot 1, built like a friend from
                    // enemyRole1.
                    GameObject tempRoleEnemy;
                    if (enemyRole1.fashionID != 0)
                    {
                        Debuger.Deb.Log(enemyRole1.fashionID);
                        // Fashion ID as resource name, otherwise roles by race minus one.
                        tempRoleEnemy = Resources.Load("Role2.0/" + enemyRole1.fashionID) as GameObject;
                    }
                    else
                    {
                        tempRoleEnemy = Resources.Load("Role2.0/" + roles[(enemyRole1.m_unRace - 1)]) as GameObject;
                    }
                    GameObject goEnemy = Instantiate(tempRoleEnemy, enemy1OutPoint.position, Quaternion.identity) as GameObject;
                    goEnemy.transform.parent = enemyPos1;
                    goEnemy.transform.localScale = tempRoleEnemy.transform.localScale;
                    enemy1 = goEnemy.GetComponent<NewRoleCtrl>();
                    enemy1.role = NewRoleCtrl.Role.Enemy1;
                    enemy1.typeRole = NewRoleCtrl.Type.Role;
                    enemy1.hitMsg = gameRunTimeCtrl.GetHit;
                    enemy1.inPoint = enemy1InPoint;
                    enemy1.outPoint = enemy1OutPoint;
                    enemy1.id = enemyRole1.m_unRace;
                    // Talents and special effects are copied from the message as prepared values.
                    enemy1.talentQishiTalentRate = enemyRole1.talentQishiTalentRate;
                    enemy1.talentKuangZhanTalentRate = enemyRole1.talentKuangZhanTalentRate;
                    enemy1.talentGongJianTalentRate = enemyRole1.talentGongJianTalentRate;
                    enemy1.talentFaShiTalentRate = enemyRole1.talentFaShiTalentRate;
                    enemy1.talentCikeTalentRate = enemyRole1.talentCikeTalentRate;
                    enemy1.chaos = enemyRole1.chaos;
                    enemy1.sleep = enemyRole1.sleep;
                    enemy1.seckillRate = enemyRole1.seckillRate;
                    enemy1.seckillNum = enemyRole1.seckillNum;
                    enemy1.rebirthRate = enemyRole1.rebirthRate;
                    enemy1.rebirthNum = enemyRole1.rebirthNum;
                    enemy1Name = enemyRole1.m_szName;
                    enemy1NameMesh.text = enemy1Name;
                    enemy1Level.text = enemyRole1.m_ubLevel.ToString();
                    enemy1EffectCtrl = enemy1.gameObject.GetComponent<SkillsEffectCtrl>();
                    enemy1EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
                    enemy1SoundCtrl = enemy1.gameObject.GetComponent<RoleSoundCtrl>();
                    enemy1SoundCtrl.SetData(enemy1.id);
                    enemy1SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
                    gameRunTimeCtrl.roleSoundsManager.enemy = enemy1SoundCtrl;
                    // Marks the enemy as a player character rather than a monster or pet.
                    enemy1.isRoleEnemy = true;
                    enemy1.endInit = Enemy1EndInit;
                    enemy1NameMesh.color = Color.white;
                    AdvanceEffectCtrl ad = enemy1.gameObject.GetComponent<AdvanceEffectCtrl>();
                    if (ad != null)
                    {
                        ad.ShowAdvanceEffect(enemyRole1.m_ubStage);
                    }
                    AdvancePicCtrl advancePicCtrl = enemy1.gameObject.GetComponent<AdvancePicCtrl>();
                    if (advancePicCtrl != null)
                    {
                        advancePicCtrl.ShowAdvanceEffect(enemyRole1.m_unRace, enemyRole1.m_ubStage);
                    }
                    // Enemy role stats are used raw, with no mode bonus.
                    enemy1HP = (int)enemyRole1.m_unBlood;
                    enemy1DPS = (int)enemyRole1.m_unAttack;
                    enemy1.hp = enemy1HP;
                    gameRunTimeCtrl.hpCtrl.enemy1HP = enemy1HP;
                    // tempEnemySkill5ID holds the fourth skill, using the same 400-based ID as the
                    // player's fourth skill.
                    int tempEnemySkill1ID = 0;
                    int tempEnemySkill2ID = 0;
                    int tempEnemySkill3ID = 0;
                    int tempEnemySkill5ID = 0;


                    if (enemyRole1.fashionID != 0)
                    {
                        FashionTemplate fashion = DataManager.GetFashion((uint)enemyRole1.fashionID);
                        tempEnemySkill1ID = (int)fashion.FashionSkill1;
                        tempEnemySkill2ID = (int)fashion.FashionSkill2;
                        tempEnemySkill3ID = (int)fashion.FashionSkill3;
                        tempEnemySkill5ID = (int)fashion.FashionSkill4;

                    }
                    else
                    {
                        // Race 4 with levels 2, 2 and 3 gives 4102, 4202, 4303 and 4401.
                        tempEnemySkill1ID = enemyRole1.m_unRace * 1000 + 100 + enemyRole1.m_ubSkillOneLevel;
                        tempEnemySkill2ID = enemyRole1.m_unRace * 1000 + 200 + enemyRole1.m_ubSkillTwoLevel;
                        tempEnemySkill3ID = enemyRole1.m_unRace * 1000 + 300 + enemyRole1.m_ubSkillThreeLevel;
                        tempEnemySkill5ID = enemyRole1.m_unRace * 1000 + 400 + 1;
                    }



                    // Visuals and targeting follow the possibly fashion-based ID; damage is read
                    // from the race-based row below.
                    var skill = DataManager.GetSkillData((uint)tempEnemySkill1ID);
                    enemy1EffectCtrl.SetMsg(1, skill.firstEffect, skill.courseEffect, skill.hitEffect, skill.firstSound, skill.courseSound, skill.hitSound);
                    enemy1.gameObject.GetComponent<NewAttackCtrl>().SetData(skill);
                    skill = DataManager.GetSkillData((uint)(enemyRole1.m_unRace * 1000 + 100 + enemyRole1.m_ubSkillOneLevel));
                    enemy1DPSSkill1 = (int)skill.rate * enemy1DPS / 100 + (int)skill.value;
                    enemy1.dpsSkill1 = enemy1DPSSkill1;


                    var skill2 = DataManager.GetSkillData((uint)tempEnemySkill2ID);
                    enemy1EffectCtrl.SetMsg(2, skill2.firstEffect, skill2.courseEffect, skill2.hitEffect, skill2.firstSound, skill2.courseSound, skill2.hitSound);
                    enemy1.gameObject.GetComponent<NewAttackCtrl>().SetData(skill2);
                    skill2 = DataManager.GetSkillData((uint)(enemyRole1.m_unRace * 1000 + 200 + enemyRole1.m_ubSkillTwoLevel));
                    enemy1DPSSkill2 = (int)skill2.rate * enemy1DPS / 100 + (int)skill2.value;
                    enemy1.dpsSkill2 = enemy1DPSSkill2;

                    var skill3 = DataManager.GetSkillData((uint)tempEnemySkill3ID);
                    enemy1EffectCtrl.SetMsg(3, skill3.firstEffect, skill3.courseEffect, skill3.hitEffect, skill3.firstSound, skill3.courseSound, skill3.hitSound);
                    enemy1.gameObject.GetComponent<NewAttackCtrl>().SetData(skill3);
                    skill3 = DataManager.GetSkillData((uint)(enemyRole1.m_unRace * 1000 + 300 + enemyRole1.m_ubSkillThreeLevel));
                    enemy1DPSSkill3 = (int)skill3.rate * enemy1DPS / 100 + (int)skill3.value;
                    enemy1.dpsSkill3 = enemy1DPSSkill3;




                    // The fourth skill gets effects, attack data and a target count but no damage
                    // field.
                    var skill4 = DataManager.GetSkillData((uint)tempEnemySkill5ID);
                    enemy1EffectCtrl.SetMsg(4, skill4.firstEffect, skill4.courseEffect, skill4.hitEffect, skill4.firstSound, skill4.courseSound, skill4.hitSound);
                    enemy1.gameObject.GetComponent<NewAttackCtrl>().SetData(skill4);
                    enemy1.skill4TargetNum = (int)skill4.Target;
                    enemy1.skill1TargetNum = (int)skill.Target;
                    enemy1.skill2TargetNum = (int)skill2.Target;
                    enemy1.skill3TargetNum = (int)skill3.Target;
                }



                // Set after both branches, so the pet and the role both get the enemy mid point.
                enemy1.midPoint = enemyMidPos;





                // The attack events are wired for both branches here.
                enemy1.startAttackEvent = Enemy1StartAttack;
                enemy1.endAttackEvent = Enemy1EndAttack;


                // Any successful enemy message builds one of the two branches, so true is
                // returned.
                return true;
            }
        }

        // Reached for unlisted modes, a failed message, or a null monster; enemy1 is null at this
        // point.
        return false;
    }

    /// <summary>
    /// 设置敌人2的预设
    /// </summary>
    public bool SetEnemy2Prefab(int index)
    {
        // Replaces the enemy in slot 2 like SetEnemy1Prefab; the old enemy is destroyed and the
        // field cleared first.
        if (enemy2 != null)
        {
            Destroy(enemy2.gameObject);
            enemy2 = null;
        }

        // DragonLair is not in this list, so in that mode this method clears enemy2 and returns
        // false.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy ||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss ||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)

        {
            // monster2 is filled by reference; a false result or a null monster ends with false.
            if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster2, index))
            {
                if (monster2 != null)
                {
                    GameObject tempPrefeb = null;

                    tempPrefeb = Resources.Load("Enemy2.0/" + monster2.assetID.ToString()) as GameObject;
                    GameObject go = Instantiate(tempPrefeb, enemy2OutPoint.position, Quaternion.identity) as GameObject;
                    go.transform.parent = enemyPos2;
                    go.transform.localScale = tempPrefeb.transform.localScale;
                    enemy2 = go.GetComponent<NewRoleCtrl>();
                    enemy2.role = NewRoleCtrl.Role.Enemy2;
                    enemy2.index = index;
                    enemy2.hitMsg = gameRunTimeCtrl.GetHit;
                    enemy2.inPoint = enemy2InPoint;
                    enemy2.outPoint = enemy2OutPoint;
                    enemy2.id = (int)monster2.assetID;
                    enemy2Name = monster2.MonsterName;
                    enemy2NameMesh.text = enemy2Name;
                    enemy2Level.text = monster2.level.ToString();
                    // The gold this monster is worth becomes the current value for enemy slot 2.
                    gameRunTimeCtrl.goldCtrl.curEnemy2Gold = (int)monster2.copygold;
                    go.SetActive(true);
                    // Unlike SetEnemy1Prefab, the ball is restarted only after a monster was
                    // actually built.
                    if (gameRunTimeCtrl.ballManager.IsStopBall())
                    {
                        gameRunTimeCtrl.ballManager.ReStartBall();
                    }

                    // The same color and indicator rules as slot 1, but type 3 starts no danger
                    // warning here.
                    switch (monster2.type)
                    {
                        case 1:
                            enemy2NameMesh.color = Color.white;
                            enemy2Pic[0].SetActive(false);
                            enemy2Pic[1].SetActive(false);
                            break;
                        case 2:
                            enemy2NameMesh.color = Color.yellow;
                            enemy2Pic[0].SetActive(true);
                            enemy2Pic[1].SetActive(false);
                            break;
                        case 3:
                            enemy2NameMesh.color = Color.red;
                            enemy2Pic[0].SetActive(false);
                            enemy2Pic[1].SetActive(true);
                            break;
                    }

                    enemy2.type = monster2.type;

                    enemy2EffectCtrl = enemy2.gameObject.GetComponent<SkillsEffectCtrl>();
                    enemy2EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
                    enemy2SoundCtrl = enemy2.gameObject.GetComponent<RoleSoundCtrl>();
                    enemy2SoundCtrl.SetData(enemy2.id);
                    enemy2SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
                    gameRunTimeCtrl.roleSoundsManager.enemy = enemy2SoundCtrl;
                    enemy2.endInit = Enemy2EndInit;
                   

                    if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
                    {
                        // Same random scaling as slot 1: at index 5, HP is 0.80 to 0.88 and attack
                        // 0.80 to 0.90 of the template values.
                        enemy2HP = (int)((UnityEngine.Random.Range(0, index) * 0.02f + 0.8f) * monster2.HP);
                        enemy2DPS = (int)(((index - UnityEngine.Random.Range(0, index + 1)) * 0.02f + 0.8f) * monster2.attack);
                    }
                    else
                    {
                        enemy2HP = (int)monster2.HP;
                        enemy2DPS = (int)monster2.attack;
                    }



                    enemy2.hp = enemy2HP;
                    gameRunTimeCtrl.hpCtrl.enemy2HP = enemy2HP;
                    // Three skills from the template IDs, damage with the same rate and value
                    // formula.
                    var tempSkill1 = DataManager.GetSkillData(monster2.skillID1);
                    enemy2DPSSkill1 = (int)tempSkill1.rate * enemy2DPS / 100 + (int)tempSkill1.value;
                    enemy2.dpsSkill1 = enemy2DPSSkill1;
                    enemy2EffectCtrl.SetMsg(1, tempSkill1.firstEffect, tempSkill1.courseEffect, tempSkill1.hitEffect, tempSkill1.firstSound, tempSkill1.courseSound, tempSkill1.hitSound);
                    enemy2.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill1);
                    var tempSkill2 = DataManager.GetSkillData(monster2.skillID2);
                    enemy2DPSSkill2 = (int)tempSkill2.rate * enemy2DPS / 100 + (int)tempSkill2.value;
                    enemy2.dpsSkill2 = enemy2DPSSkill2;
                    enemy2EffectCtrl.SetMsg(2, tempSkill2.firstEffect, tempSkill2.courseEffect, tempSkill2.hitEffect, tempSkill2.firstSound, tempSkill2.courseSound, tempSkill2.hitSound);
                    enemy2.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill2);
                    var tempSkill3 = DataManager.GetSkillData(monster2.skillID3);
                    enemy2DPSSkill3 = (int)tempSkill3.rate * enemy2DPS / 100 + (int)tempSkill3.value;
                    enemy2.dpsSkill3 = enemy2DPSSkill3;
                    enemy2EffectCtrl.SetMsg(3, tempSkill3.firstEffect, tempSkill3.courseEffect, tempSkill3.hitEffect, tempSkill3.firstSound, tempSkill3.courseSound, tempSkill3.hitSound);
                    enemy2.gameObject.GetComponent<NewAttackCtrl>().SetData(tempSkill3);
                    enemy2.skill1TargetNum = (int)tempSkill1.Target;
                    enemy2.skill2TargetNum = (int)tempSkill2.Target;
                    enemy2.skill3TargetNum = (int)tempSkill3.Target;
                    enemy2.midPoint = enemyMidPos;
                    enemy2.startAttackEvent = Enemy2StartAttack;
                    enemy2.endAttackEvent = Enemy2EndAttack;
                   
                    // Monster passives for slot 2, same TypeID mapping as slot 1.
                    SAttacker passiveSkill1 = PlayerDataCtrl.Instance.GetTalentRate((int)monster2.PassiveSkillID1, false);
                    if (passiveSkill1.TypeID == 107)
                    {
                        //气势回复
                        enemy2.talentQishiTalentRate = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 108)
                    {
                        //狂战降低
                        enemy2.talentKuangZhanTalentRate = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 109)
                    {
                        //攻坚
                        enemy2.talentGongJianTalentRate = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 110)
                    {
                        //法师
                        enemy2.talentFaShiTalentRate = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 111)
                    {
                        //刺客
                        enemy2.talentCikeTalentRate = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 112)
                    {
                        //秒杀
                        enemy2.seckillRate = passiveSkill1.Par_1;
                        // Par_2 gives the instant-kill count.
                        enemy2.seckillNum = passiveSkill1.Par_2;
                    }
                    else if (passiveSkill1.TypeID == 113)
                    {
                        //催眠
                        enemy2.sleep = passiveSkill1.Par_1;
                    }
                    else if (passiveSkill1.TypeID == 114)
                    {
                        //重生
                        enemy2.rebirthRate = passiveSkill1.Par_1;
                        // Par_2 gives the rebirth count.
                        enemy2.rebirthNum = passiveSkill1.Par_2;
                    }
                    else if (passiveSkill1.TypeID == 115)
                    {
                        //混乱
                        enemy2.chaos = passiveSkill1.Par_1;
                    }

                    // Second passive, same mapping.
                    SAttacker passiveSkill2 = PlayerDataCtrl.Instance.GetTalentRate((int)monster2.PassiveSkillID2, false);
                    if (passiveSkill2.TypeID == 107)
                    {
                        //气势回复
                        enemy2.talentQishiTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 108)
                    {
                        //狂战降低
                        enemy2.talentKuangZhanTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 109)
                    {
                        //攻坚
                        enemy2.talentGongJianTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 110)
                    {
                        //法师
                        enemy2.talentFaShiTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 111)
                    {
                        //刺客
                        enemy2.talentCikeTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 112)
                    {
                        //秒杀
                        enemy2.seckillRate = passiveSkill2.Par_1;
                        enemy2.seckillNum = passiveSkill2.Par_2;
                    }
                    else if (passiveSkill2.TypeID == 113)
                    {
                        //催眠
                        enemy2.sleep = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 114)
                    {
                        //重生
                        enemy2.rebirthRate = passiveSkill2.Par_1;
                        enemy2.rebirthNum = passiveSkill2.Par_2;
                    }
                    else if (passiveSkill2.TypeID == 115)
                    {
                        //混乱
                        enemy2.chaos = passiveSkill2.Par_1;
                    }

                    // Third passive, applied last.
                    SAttacker passiveSkill3 = PlayerDataCtrl.Instance.GetTalentRate((int)monster2.PassiveSkillID3, false);
                    if (passiveSkill3.TypeID == 107)
                    {
                        //气势回复
                        enemy2.talentQishiTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 108)
                    {
                        //狂战降低
                        enemy2.talentKuangZhanTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 109)
                    {
                        //攻坚
                        enemy2.talentGongJianTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 110)
                    {
                        //法师
                        enemy2.talentFaShiTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 111)
                    {
                        //刺客
                        enemy2.talentCikeTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 112)
                    {
                        //秒杀
                        enemy2.seckillRate = passiveSkill3.Par_1;
                        enemy2.seckillNum = passiveSkill3.Par_2;
                    }
                    else if (passiveSkill3.TypeID == 113)
                    {
                        //催眠
                        enemy2.sleep = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 114)
                    {
                        //重生
                        enemy2.rebirthRate = passiveSkill3.Par_1;
                        enemy2.rebirthNum = passiveSkill3.Par_2;
                    }
                    else if (passiveSkill3.TypeID == 115)
                    {
                        //混乱
                        enemy2.chaos = passiveSkill3.Par_1;
                    }
                    // Success only after the monster is fully built.
                    return true;
                }
            }
        }
        else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Plunder ||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Challenge)
        {
            // The enemy role message is filled again for slot 2; which slot the pet or role takes
            // depends on enemyPos.
            if (BoxingDataSeting.Instance.GetEnemyMessage(ref enemyRole2))
            {
                

                // An enemy in slot 1 with a pet puts the pet in enemy slot 2.
                if (BoxingDataSeting.Instance.enemyPos == 1 && BoxingDataSeting.Instance.enemyPetMessages.m_unPetID != 0)
                {
                    GameObject tempRoleEnemy = Resources.Load("Enemy2.0/" + BoxingDataSeting.Instance.enemyPetMessages.m_unPetID.ToString()) as GameObject;
                    GameObject goEnemy = Instantiate(tempRoleEnemy, enemy2OutPoint.position, Quaternion.identity) as GameObject;
                    goEnemy.transform.parent = enemyPos2;
                    goEnemy.transform.localScale = tempRoleEnemy.transform.localScale;
                    enemy2 = goEnemy.GetComponent<NewRoleCtrl>();
                    enemy2.id = (int)BoxingDataSeting.Instance.enemyPetMessages.m_unPetID;
                    enemy2.hitMsg = gameRunTimeCtrl.GetHit;
                    enemy2.inPoint = enemy2InPoint;
                    enemy2.outPoint = enemy2OutPoint;
                    enemy2.endInit = Enemy2EndInit;
                    // The enemy pet's studied skills go through the same TypeID mapping.
                    SAttacker passiveSkill = PlayerDataCtrl.Instance.GetTalentRate((int)BoxingDataSeting.Instance.enemyPetMessages.m_unStudySkill1, false);
                    if (passiveSkill.TypeID == 107)
                    {
                        //气势回复
                        enemy2.talentQishiTalentRate = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 108)
                    {
                        //狂战降低
                        enemy2.talentKuangZhanTalentRate = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 109)
                    {
                        //攻坚
                        enemy2.talentGongJianTalentRate = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 110)
                    {
                        //法师
                        enemy2.talentFaShiTalentRate = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 111)
                    {
                        //刺客
                        enemy2.talentCikeTalentRate = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 112)
                    {
                        //秒杀
                        enemy2.seckillRate = passiveSkill.Par_1;
                        // Par_2 gives the instant-kill count.
                        enemy2.seckillNum = passiveSkill.Par_2;
                    }
                    else if (passiveSkill.TypeID == 113)
                    {
                        //催眠
                        enemy2.sleep = passiveSkill.Par_1;
                    }
                    else if (passiveSkill.TypeID == 114)
                    {
                        //重生
                        enemy2.rebirthRate = passiveSkill.Par_1;
                        // Par_2 gives the rebirth count.
                        enemy2.rebirthNum = passiveSkill.Par_2;
                    }
                    else if (passiveSkill.TypeID == 115)
                    {
                        //混乱
                        enemy2.chaos = passiveSkill.Par_1;
                    }
                    // Second studied skill, same mapping.
                    SAttacker passiveSkill2 = PlayerDataCtrl.Instance.GetTalentRate((int)BoxingDataSeting.Instance.enemyPetMessages.m_unStudySkill2, false);
                    if (passiveSkill2.TypeID == 107)
                    {
                        //气势回复
                        enemy2.talentQishiTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 108)
                    {
                        //狂战降低
                        enemy2.talentKuangZhanTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 109)
                    {
                        //攻坚
                        enemy2.talentGongJianTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 110)
                    {
                        //法师
                        enemy2.talentFaShiTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 111)
                    {
                        //刺客
                        enemy2.talentCikeTalentRate = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 112)
                    {
                        //秒杀
                        enemy2.seckillRate = passiveSkill2.Par_1;
                        enemy2.seckillNum = passiveSkill2.Par_2;
                    }
                    else if (passiveSkill2.TypeID == 113)
                    {
                        //催眠
                        enemy2.sleep = passiveSkill2.Par_1;
                    }
                    else if (passiveSkill2.TypeID == 114)
                    {
                        //重生
                        enemy2.rebirthRate = passiveSkill2.Par_1;
                        enemy2.rebirthNum = passiveSkill2.Par_2;
                    }
                    else if (passiveSkill2.TypeID == 115)
                    {
                        //混乱
                        enemy2.chaos = passiveSkill2.Par_1;
                    }
                    // Third studied skill, applied last.
                    SAttacker passiveSkill3 = PlayerDataCtrl.Instance.GetTalentRate((int)BoxingDataSeting.Instance.enemyPetMessages.m_unStudySkill3, false);
                    if (passiveSkill3.TypeID == 107)
                    {
                        //气势回复
                        enemy2.talentQishiTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 108)
                    {
                        //狂战降低
                        enemy2.talentKuangZhanTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 109)
                    {
                        //攻坚
                        enemy2.talentGongJianTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 110)
                    {
                        //法师
                        enemy2.talentFaShiTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 111)
                    {
                        //刺客
                        enemy2.talentCikeTalentRate = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 112)
                    {
                        //秒杀
                        enemy2.seckillRate = passiveSkill3.Par_1;
                        enemy2.seckillNum = passiveSkill3.Par_2;
                    }
                    else if (passiveSkill3.TypeID == 113)
                    {
                        //催眠
                        enemy2.sleep = passiveSkill3.Par_1;
                    }
                    else if (passiveSkill3.TypeID == 114)
                    {
                        //重生
                        enemy2.rebirthRate = passiveSkill3.Par_1;
                        enemy2.rebirthNum = passiveSkill3.Par_2;
                    }
                    else if (passiveSkill3.TypeID == 115)
                    {
                        //混乱
                        enemy2.chaos = passiveSkill3.Par_1;
                    }
                    // The slot-2 enemy pet revives through ReLive, which updates the enemy slot-2
                    // HP bar.
                    enemy2.reLive = ReLive;
                    enemy2EffectCtrl = enemy2.gameObject.GetComponent<SkillsEffectCtrl>();
                    enemy2EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
                    enemy2SoundCtrl = enemy2.gameObject.GetComponent<RoleSoundCtrl>();
                    enemy2SoundCtrl.SetData(enemy2.id);
                    enemy2SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
                    enemy2Name = BoxingDataSeting.Instance.enemyPetMessages.m_szPetName;
                    enemy2NameMesh.text = enemy2Name;
                    enemy2Level.text = BoxingDataSeting.Instance.enemyPetMessages.m_uLevel.ToString();
                    enemy2.role = NewRoleCtrl.Role.Enemy2;
                    enemy2NameMesh.color = Color.white;
                    enemy2HP = (int)BoxingDataSeting.Instance.enemyPetMessages.m_unBlood;
                    enemy2DPS = (int)BoxingDataSeting.Instance.enemyPetMessages.m_unAttack;
                    enemy2.hp = enemy2HP;
                    gameRunTimeCtrl.hpCtrl.enemy2HP = enemy2HP;
                    // Three skills from the PetSkill row; stats are used raw.
                    PetSkill tempSkill = DataManager.GetPetSkill(BoxingDataSeting.Instance.enemyPetMessages.m_unPetID);

                    var skill = DataManager.GetSkillData(tempSkill.Skill1ID);

                    enemy2DPSSkill1 = (int)skill.rate * enemy2DPS / 100 + (int)skill.value;
                    enemy2.dpsSkill1 = enemy2DPSSkill1;
                    enemy2EffectCtrl.SetMsg(1, skill.firstEffect, skill.courseEffect, skill.hitEffect, skill.firstSound, skill.courseSound, skill.hitSound);
                    enemy2.gameObject.GetComponent<NewAttackCtrl>().SetData(skill);

                  

                    SkillTemplate skill2 = DataManager.GetSkillData(tempSkill.Skill2ID);

                    enemy2DPSSkill2 = (int)skill2.rate * enemy2DPS / 100 + (int)skill2.value;
                    enemy2.dpsSkill2 = enemy2DPSSkill2;
                    enemy2EffectCtrl.SetMsg(2, skill2.firstEffect, skill2.courseEffect, skill2.hitEffect, skill2.firstSound, skill2.courseSound, skill2.hitSound);
                    enemy2.gameObject.GetComponent<NewAttackCtrl>().SetData(skill2);


                    var skill3 = DataManager.GetSkillData(tempSkill.Skill3ID);
                    enemy2DPSSkill3 = (int)skill3.rate * enemy2DPS / 100 + (int)skill3.value;
                    enemy2.dpsSkill3 = enemy2DPSSkill3;
                    enemy2EffectCtrl.SetMsg(3, skill3.firstEffect, skill3.courseEffect, skill3.hitEffect, skill3.firstSound, skill3.courseSound, skill3.hitSound);
                    enemy2.gameObject.GetComponent<NewAttackCtrl>().SetData(skill3);
                    enemy2.skill1TargetNum = (int)skill.Target;
                    enemy2.skill2TargetNum = (int)skill2.Target;
                    enemy2.skill3TargetNum = (int)skill3.Target;
                    enemy2.midPoint = enemyMidPos;
                }
                else if (BoxingDataSeting.Instance.enemyPos == 2)
                {
                    // An enemy in slot 2 places its own role in enemy slot 2, built like the
                    // slot-1 enemy role.
                    GameObject tempRoleEnemy;
                    if (enemyRole2.fashionID != 0)
                    {
                        tempRoleEnemy = Resources.Load("Role2.0/" + enemyRole2.fashionID) as GameObject;
                    }
                    else
                    {
                        tempRoleEnemy = Resources.Load("Role2.0/" + roles[(enemyRole2.m_unRace - 1)]) as GameObject;
                    }
                    GameObject goEnemy = Instantiate(tempRoleEnemy, enemy2OutPoint.position, Quaternion.identity) as GameObject;
                    goEnemy.transform.parent = enemyPos2;
                    goEnemy.transform.localScale = tempRoleEnemy.transform.localScale;
                    enemy2 = goEnemy.GetComponent<NewRoleCtrl>();
                    enemy2.role = NewRoleCtrl.Role.Enemy2;
                    enemy2.typeRole = NewRoleCtrl.Type.Role;
                    enemy2.hitMsg = gameRunTimeCtrl.GetHit;
                    enemy2.inPoint = enemy2InPoint;
                    enemy2.outPoint = enemy2OutPoint;
                    enemy2.id = enemyRole2.m_unRace;
                    enemy2.talentQishiTalentRate = enemyRole2.talentQishiTalentRate;
                    enemy2.talentKuangZhanTalentRate = enemyRole2.talentKuangZhanTalentRate;
                    enemy2.talentGongJianTalentRate = enemyRole2.talentGongJianTalentRate;
                    enemy2.talentFaShiTalentRate = enemyRole2.talentFaShiTalentRate;
                    enemy2.talentCikeTalentRate = enemyRole2.talentCikeTalentRate;
                    enemy2.chaos = enemyRole2.chaos;
                    enemy2.sleep = enemyRole2.sleep;
                    enemy2.seckillRate = enemyRole2.seckillRate;
                    enemy2.seckillNum = enemyRole2.seckillNum;
                    enemy2.rebirthRate = enemyRole2.rebirthRate;
                    enemy2.rebirthNum = enemyRole2.rebirthNum;
                    enemy2Name = enemyRole2.m_szName;
                    enemy2NameMesh.text = enemy2Name;
                    enemy2Level.text = enemyRole2.m_ubLevel.ToString();
                    enemy2EffectCtrl = enemy2.gameObject.GetComponent<SkillsEffectCtrl>();
                    enemy2EffectCtrl.soundsCtrl = gameRunTimeCtrl.soundsCtrl;
                    enemy2SoundCtrl = enemy2.gameObject.GetComponent<RoleSoundCtrl>();
                    enemy2SoundCtrl.SetData(enemy2.id);
                    enemy2SoundCtrl.source = gameRunTimeCtrl.soundsCtrl.GetComponent<AudioSource>();
                    gameRunTimeCtrl.roleSoundsManager.enemy = enemy2SoundCtrl;
                    enemy2.isRoleEnemy = true;
                    enemy2.endInit = Enemy2EndInit;
                    enemy2NameMesh.color = Color.white;
                    AdvanceEffectCtrl ad = enemy2.gameObject.GetComponent<AdvanceEffectCtrl>();
                    if (ad != null)
                    {
                        ad.ShowAdvanceEffect(enemyRole2.m_ubStage);
                    }
                    AdvancePicCtrl advancePicCtrl = enemy2.gameObject.GetComponent<AdvancePicCtrl>();
                    if (advancePicCtrl != null)
                    {
                        advancePicCtrl.ShowAdvanceEffect(enemyRole2.m_unRace, enemyRole2.m_ubStage);
                    }
                    enemy2HP = (int)enemyRole2.m_unBlood;
                    enemy2DPS = (int)enemyRole2.m_unAttack;
                    enemy2.hp = enemy2HP;
                    gameRunTimeCtrl.hpCtrl.enemy2HP = enemy2HP;
                    int tempEnemySkill1ID = 0;
                    int tempEnemySkill2ID = 0;
                    int tempEnemySkill3ID = 0;
                    int tempEnemySkill4ID = 0;


                    if (enemyRole2.fashionID != 0)
                    {
                        FashionTemplate fashion = DataManager.GetFashion((uint)enemyRole2.fashionID);
                        tempEnemySkill1ID = (int)fashion.FashionSkill1;
                        tempEnemySkill2ID = (int)fashion.FashionSkill2;
                        tempEnemySkill3ID = (int)fashion.FashionSkill3;
                        tempEnemySkill4ID = (int)fashion.FashionSkill4;

                    }
                    else
                    {
                        // Same race-based ID scheme as the slot-1 enemy role, with skill 4 fixed
                        // at level 1.
                        tempEnemySkill1ID = enemyRole2.m_unRace * 1000 + 100 + enemyRole2.m_ubSkillOneLevel;
                        tempEnemySkill2ID = enemyRole2.m_unRace * 1000 + 200 + enemyRole2.m_ubSkillTwoLevel;
                        tempEnemySkill3ID = enemyRole2.m_unRace * 1000 + 300 + enemyRole2.m_ubSkillThreeLevel;
                        tempEnemySkill4ID = enemyRole2.m_unRace * 1000 + 400 + 1;
                    }


                    // Visuals and targeting follow the possibly fashion-based ID; damage is read
                    // from the race-based row below.
                    var skill = DataManager.GetSkillData((uint)tempEnemySkill1ID);
                    enemy2EffectCtrl.SetMsg(1, skill.firstEffect, skill.courseEffect, skill.hitEffect, skill.firstSound, skill.courseSound, skill.hitSound);
                    enemy2.gameObject.GetComponent<NewAttackCtrl>().SetData(skill);
                    skill = DataManager.GetSkillData((uint)(enemyRole2.m_unRace * 1000 + 100 + enemyRole2.m_ubSkillOneLevel));
                    enemy2DPSSkill1 = (int)skill.rate * enemy2DPS / 100 + (int)skill.value;
                    enemy2.dpsSkill1 = enemy2DPSSkill1;

                    var skill2 = DataManager.GetSkillData((uint)tempEnemySkill2ID);
                    enemy2EffectCtrl.SetMsg(2, skill2.firstEffect, skill2.courseEffect, skill2.hitEffect, skill2.firstSound, skill2.courseSound, skill2.hitSound);
                    enemy2.gameObject.GetComponent<NewAttackCtrl>().SetData(skill2);
                    skill2 = DataManager.GetSkillData((uint)(enemyRole2.m_unRace * 1000 + 200 + enemyRole2.m_ubSkillTwoLevel));
                    enemy2DPSSkill2 = (int)skill2.rate * enemy2DPS / 100 + (int)skill2.value;
                    enemy2.dpsSkill2 = enemy2DPSSkill2;
                   

                    var skill3 = DataManager.GetSkillData((uint)tempEnemySkill3ID);
                    enemy2EffectCtrl.SetMsg(3, skill3.firstEffect, skill3.courseEffect, skill3.hitEffect, skill3.firstSound, skill3.courseSound, skill3.hitSound);
                    enemy2.gameObject.GetComponent<NewAttackCtrl>().SetData(skill3);
                    skill3 = DataManager.GetSkillData((uint)(enemyRole2.m_unRace * 1000 + 300 + enemyRole2.m_ubSkillThreeLevel));
                    enemy2DPSSkill3 = (int)skill3.rate * enemy2DPS / 100 + (int)skill3.value;
                    enemy2.dpsSkill3 = enemy2DPSSkill3;



                    // The fourth skill gets effects, attack data and a target count only.
                    var skill4 = DataManager.GetSkillData((uint)tempEnemySkill4ID);
                    enemy2EffectCtrl.SetMsg(4, skill4.firstEffect, skill4.courseEffect, skill4.hitEffect, skill4.firstSound, skill4.courseSound, skill4.hitSound);
                    enemy2.gameObject.GetComponent<NewAttackCtrl>().SetData(skill4);
                    enemy2.skill4TargetNum = (int)skill4.Target;
                    enemy2.skill1TargetNum = (int)skill.Target;
                    enemy2.skill2TargetNum = (int)skill2.Target;
                    enemy2.skill3TargetNum = (int)skill3.Target;
                    enemy2.midPoint = enemyMidPos;
                }

                // When neither branch applies (for example enemyPos 1 with no pet) nothing is
                // built, yet the method still returns true, so the events are wired only when
                // enemy2 exists.
                if (enemy2 != null)
                {
                    enemy2.startAttackEvent = Enemy2StartAttack;
                    enemy2.endAttackEvent = Enemy2EndAttack;
                }
                return true;
            }
        }
        // Reached for unlisted modes (including DragonLair), a failed message, or a null monster.
        return false;
    }



    /// <summary>
    /// Combo callback for player-side roles; only a new maximum is stored, so reports of 12 then 8
    /// leave 12.
    /// </summary>
    public void SavePlayerAttackNum(int attackNum)
    {

        if (hightAttackNum < attackNum)
        {

            hightAttackNum = attackNum;
            // Random-task progress is fed only when a task is active and its ID is 1, and only
            // when the maximum rises.
            if (BoxingDataSeting.Instance.isTriggerRandomTask && BoxingDataSeting.Instance.currentRandomTaskID == 1)
            {
                gameRunTimeCtrl.randomTaskMgr.CalcCurrentRandomTaskProgress(hightAttackNum);
            }
        }
    }


    /// <summary>
    /// 设置玩家1和玩家2的技能伤害
    /// </summary>
    public void SetPlayerRealingDPS(int skillNum, int id, int num)
    {
        // Writes boosted skill damage into the roles from the stored base values; player1 must be
        // set, player2 is optional. The multiplier is 1 for id 1, 2 for id 2 and 5 for id 3; other
        // ids and skill numbers change nothing.
        switch (skillNum)
        {
            case 1:
                if (id == 1)
                {
                    // Integer steps from left to right: base 200 with talentAttackRate_2 10 and
                    // num 20 gives 200 * 110 / 100 = 220, then 220 * 120 / 100 = 264. With id 2
                    // the same values give 528.
                    player1.dpsSkill1 = player1DPSSkill1 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    if (player2 != null)
                    {
                        player2.dpsSkill1 = player2DPSSkill1 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    }
                }
                else if (id == 2)
                {
                    player1.dpsSkill1 = player1DPSSkill1 * 2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    if (player2 != null)
                    {
                        player2.dpsSkill1 = player2DPSSkill1 * 2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    }
                }
                else if (id == 3)
                {
                    player1.dpsSkill1 = player1DPSSkill1 * 5 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    if (player2 != null)
                    {
                        player2.dpsSkill1 = player2DPSSkill1 * 5 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    }
                }
                break;
            case 2:
                if (id == 1)
                {
                    player1.dpsSkill2 = player1DPSSkill2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    if (player2 != null)
                    {
                        player2.dpsSkill2 = player2DPSSkill2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    }
                }
                else if (id == 2)
                {
                    player1.dpsSkill2 = player1DPSSkill2 * 2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    if (player2 != null)
                    {
                        player2.dpsSkill2 = player2DPSSkill2 * 2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    }
                }
                else if (id == 3)
                {
                    player1.dpsSkill2 = player1DPSSkill2 * 5 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    if (player2 != null)
                    {
                        player2.dpsSkill2 = player2DPSSkill2 * 5 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    }
                }
                break;
            case 3:
                if (id == 1)
                {
                    player1.dpsSkill3 = player1DPSSkill3 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    if (player2 != null)
                    {
                        player2.dpsSkill3 = player2DPSSkill3 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    }
                }
                else if (id == 2)
                {
                    player1.dpsSkill3 = player1DPSSkill3 * 2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    if (player2 != null)
                    {
                        player2.dpsSkill3 = player2DPSSkill3 * 2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    }
                }
                else if (id == 3)
                {
                    player1.dpsSkill3 = player1DPSSkill3 * 5 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    if (player2 != null)
                    {
                        player2.dpsSkill3 = player2DPSSkill3 * 5 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                    }
                }
                break;
        }
    }



    /// <summary>
    /// 设置玩家1的普通攻击
    /// </summary>
    public void SavePlayer1HitNum(int skillNum, int id, int num)
    {
        // Adds one hit's damage to player1.hitDPS and shows the running total; nothing is added
        // while the role's isCome is false.
        if (player1 != null)
        {
            if (player1.isCome)
            {


                switch (skillNum)
                {
                    case 1:
                        if (id == 1)
                        {
                            // Same integer chain as SetPlayerRealingDPS: base 150, talent 0, num
                            // 10 gives 150 * 100 / 100 * 110 / 100 = 165 added to the total.
                            player1.hitDPS += player1DPSSkill1 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                        }
                        else if (id == 2)
                        {
                            player1.hitDPS += player1DPSSkill1 * 2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                        }
                        else if (id == 3)
                        {
                            player1.hitDPS += player1DPSSkill1 * 5 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                        }
                        break;
                    case 2:
                        if (id == 1)
                        {
                            player1.hitDPS += player1DPSSkill2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                        }
                        else if (id == 2)
                        {
                            player1.hitDPS += player1DPSSkill2 * 2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                        }
                        else if (id == 3)
                        {
                            player1.hitDPS += player1DPSSkill2 * 5 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                        }
                        break;
                    case 3:
                        if (id == 1)
                        {
                            player1.hitDPS += player1DPSSkill3 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                        }
                        else if (id == 2)
                        {
                            player1.hitDPS += player1DPSSkill3 * 2 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                        }
                        else if (id == 3)
                        {
                            player1.hitDPS += player1DPSSkill3 * 5 * (100 + PlayerDataCtrl.Instance.talentAttackRate_2) / 100 * (100 + num) / 100;
                        }
                        break;
                }
                gameRunTimeCtrl.hpCtrl.ShowPlayer1HitNum(player1.hitDPS);
            }
        }
    }

    /// <summary>
    /// 设置玩家2的普通攻击
    /// </summary>
    public void SavePlayer2HitNum(int skillNum, int id, int num)
    {
        // Accumulates slot-2 hit damage from the base value, the id multiplier and num only: base
        // 200, id 3, num 10 gives 200 * 5 * 110 / 100 = 1100 added.
        if (player2 != null)
        {
            if (player2.isCome)
            {


                switch (skillNum)
                {
                    case 1:
                        if (id == 1)
                        {
                            player2.hitDPS += player2DPSSkill1 * (100 + num) / 100;
                        }
                        else if (id == 2)
                        {
                            player2.hitDPS += player2DPSSkill1 * 2 * (100 + num) / 100;
                        }
                        else if (id == 3)
                        {
                            player2.hitDPS += player2DPSSkill1 * 5 * (100 + num) / 100;
                        }
                        break;
                    case 2:
                        if (id == 1)
                        {
                            player2.hitDPS += player2DPSSkill2 * (100 + num) / 100;
                        }
                        else if (id == 2)
                        {
                            player2.hitDPS += player2DPSSkill2 * 2 * (100 + num) / 100;
                        }
                        else if (id == 3)
                        {
                            player2.hitDPS += player2DPSSkill2 * 5 * (100 + num) / 100;
                        }
                        break;
                    case 3:
                        if (id == 1)
                        {
                            player2.hitDPS += player2DPSSkill3 * (100 + num) / 100;
                        }
                        else if (id == 2)
                        {
                            player2.hitDPS += player2DPSSkill3 * 2 * (100 + num) / 100;
                        }
                        else if (id == 3)
                        {
                            player2.hitDPS += player2DPSSkill3 * 5 * (100 + num) / 100;
                        }
                        break;
                }
                gameRunTimeCtrl.hpCtrl.ShowPlayer2HitNum(player2.hitDPS);
            }
        }
    }
    /// <summary>
    /// 设置怪物1的普通攻击
    /// </summary>
    public void SaveEnemy1HitNum(int skillNum, int id)
    {
        // Accumulates enemy hit damage using only the id multiplier (1, 2 or 5) on the stored
        // base; enemy1DPSSkill2 of 300 with id 2 adds 600.
        if (enemy1 != null)
        {
            if (enemy1.isCome)
            {


                switch (skillNum)
                {
                    case 1:
                        if (id == 1)
                        {
                            enemy1.hitDPS += enemy1DPSSkill1;
                        }
                        else if (id == 2)
                        {
                            enemy1.hitDPS += enemy1DPSSkill1 * 2;
                        }
                        else if (id == 3)
                        {
                            enemy1.hitDPS += enemy1DPSSkill1 * 5;
                        }
                        break;
                    case 2:
                        if (id == 1)
                        {
                            enemy1.hitDPS += enemy1DPSSkill2;
                        }
                        else if (id == 2)
                        {
                            enemy1.hitDPS += enemy1DPSSkill2 * 2;
                        }
                        else if (id == 3)
                        {
                            enemy1.hitDPS += enemy1DPSSkill2 * 5;
                        }
                        break;
                    case 3:
                        if (id == 1)
                        {
                            enemy1.hitDPS += enemy1DPSSkill3;
                        }
                        else if (id == 2)
                        {
                            enemy1.hitDPS += enemy1DPSSkill3 * 2;
                        }
                        else if (id == 3)
                        {
                            enemy1.hitDPS += enemy1DPSSkill3 * 5;
                        }
                        break;
                }
                gameRunTimeCtrl.hpCtrl.ShowEnemy1HitNum(enemy1.hitDPS);
            }
        }
    }

    /// <summary>
    /// 设置怪物2的普通攻击
    /// </summary>
    public void SaveEnemy2HitNum(int skillNum, int id)
    {
        // Same accumulation for enemy slot 2: base times 1, 2 or 5 depending on id, nothing for
        // other ids.
        if (enemy2 != null)
        {
            if (enemy2.isCome)
            {


                switch (skillNum)
                {
                    case 1:
                        if (id == 1)
                        {
                            enemy2.hitDPS += enemy2DPSSkill1;
                        }
                        else if (id == 2)
                        {
                            enemy2.hitDPS += enemy2DPSSkill1 * 2;
                        }
                        else if (id == 3)
                        {
                            enemy2.hitDPS += enemy2DPSSkill1 * 5;
                        }
                        break;
                    case 2:
                        if (id == 1)
                        {
                            enemy2.hitDPS += enemy2DPSSkill2;
                        }
                        else if (id == 2)
                        {
                            enemy2.hitDPS += enemy2DPSSkill2 * 2;
                        }
                        else if (id == 3)
                        {
                            enemy2.hitDPS += enemy2DPSSkill2 * 5;
                        }
                        break;
                    case 3:
                        if (id == 1)
                        {
                            enemy2.hitDPS += enemy2DPSSkill3;
                        }
                        else if (id == 2)
                        {
                            enemy2.hitDPS += enemy2DPSSkill3 * 2;
                        }
                        else if (id == 3)
                        {
                            enemy2.hitDPS += enemy2DPSSkill3 * 5;
                        }
                        break;
                }
                gameRunTimeCtrl.hpCtrl.ShowEnemy2HitNum(enemy2.hitDPS);
            }
        }
    }


    /// <summary>
    /// 1号位玩家开始攻击
    /// </summary>
    public void Player1StartAttack(int num)
    {
        // Every attack hides the previous hit display and resets the HP controller's counter for
        // this slot; only skill 4 also shows the background effect.
        gameRunTimeCtrl.hpCtrl.HidePlayer1HitNum();
        gameRunTimeCtrl.hpCtrl.player1HitNum = 0;
        if (num != 4)
        {
            return;
        }

        gameRunTimeCtrl.backGroundCtrl.ShowBGSkill4();

    }

    /// <summary>
    /// 2号位玩家开始攻击
    /// </summary>
    public void Player2StartAttack(int num)
    {
        // Same reset for slot 2; skill 4 shows the background effect.
        gameRunTimeCtrl.hpCtrl.HidePlayer2HitNum();
        gameRunTimeCtrl.hpCtrl.player2HitNum = 0;
        if (num != 4)
        {
            return;
        }
        gameRunTimeCtrl.backGroundCtrl.ShowBGSkill4();
    }

    /// <summary>
    /// 1号位怪物开始攻击
    /// </summary>
    public void Enemy1StartAttack(int num)
    {
        // Same reset for enemy slot 1.
        gameRunTimeCtrl.hpCtrl.HideEnemy1HitNum();
        gameRunTimeCtrl.hpCtrl.enemy1HitNum = 0;
        if (num != 4)
        {
            return;
        }
        gameRunTimeCtrl.backGroundCtrl.ShowBGSkill4();
    }

    /// <summary>
    /// 2号位怪物开始攻击
    /// </summary>
    public void Enemy2StartAttack(int num)
    {

        // Same reset for enemy slot 2.
        gameRunTimeCtrl.hpCtrl.HideEnemy2HitNum();
        gameRunTimeCtrl.hpCtrl.enemy2HitNum = 0;
        if (num != 4)
        {
            return;
        }
        gameRunTimeCtrl.backGroundCtrl.ShowBGSkill4();
    }

    /// <summary>
    /// 1号位玩家结束攻击
    /// </summary>
    public void Player1EndAttack(int num)
    {
        // Only the end of skill 4 hides the background effect that the matching start method
        // showed.
        if (num == 4)
        {
            gameRunTimeCtrl.backGroundCtrl.HideBGSkill4();

        }
    }

    /// <summary>
    /// 2号位玩家结束攻击
    /// </summary>
    public void Player2EndAttack(int num)
    {
        // Slot-2 counterpart: hides the background effect after skill 4.
        if (num == 4)
        {
            gameRunTimeCtrl.backGroundCtrl.HideBGSkill4();
        }
    }

    /// <summary>
    /// 1号位怪物结束攻击
    /// </summary>
    public void Enemy1EndAttack(int num)
    {
        // Enemy slot-1 counterpart for skill 4.
        if (num == 4)
        {
            gameRunTimeCtrl.backGroundCtrl.HideBGSkill4();
        }
    }

    /// <summary>
    /// 2号位怪物结束攻击
    /// </summary>
    public void Enemy2EndAttack(int num)
    {
        // Enemy slot-2 counterpart for skill 4.
        if (num == 4)
        {
            gameRunTimeCtrl.backGroundCtrl.HideBGSkill4();
        }
    }



    /// <summary>
    /// 玩家1复活
    /// </summary>
    public void Player1Resurgence()
    {
        if (player1 != null)
        {
            // Init resets the role, and the bar is then shown with hp as both the maximum and the
            // current value, which is a full bar.
            player1.Init();
            gameRunTimeCtrl.hpCtrl.ShowPlayer1HP(player1.hp, player1.hp);
        }
    }

    /// <summary>
    /// 玩家2复活
    /// </summary>
    public void Player2Resurgence()
    {
        if (player2 != null)
        {
            // Same full-bar revival for slot 2.
            player2.Init();
            gameRunTimeCtrl.hpCtrl.ShowPlayer2HP(player2.hp, player2.hp);
        }
    }

    public void AddHPResurgence()
    {
        // Revives the player and the friend with their entrance; player must already exist, and a
        // pet is not revived here.
        player.Init();
        player.SetShowCome();

        if (friend != null)
        {
            friend.Init();
            friend.SetShowCome();
        }
    }

    /// <summary>
    /// 玩家死亡
    /// </summary>
    public void PlayerDeath()
    {

    }

    /// <summary>
    /// 设置试炼之地数据
    /// </summary>
    public void SetRefineData()
    {
        // Restarts a Refine round: recomputes the player's and companion's HP and skill damage
        // with the Refine bonus, revives whoever is dead, rebuilds enemy slot 1 at index 0 and
        // returns the battle to the Start state.
        Debuger.Deb.Log("设置试炼之地数据");
        if (player1 != null)
        {
            // The player in slot 1: its stats are recomputed from PlayerDataCtrl with integer
            // percentages, like ShowPlayerPrefab does in Refine.
            if (player == player1)
            {
                player1HP = PlayerDataCtrl.Instance.m_unBlood + PlayerDataCtrl.Instance.m_unBlood * BoxingDataSeting.Instance.addHPRefine / 100;
                player1DPS = PlayerDataCtrl.Instance.m_unAttack + PlayerDataCtrl.Instance.m_unAttack * BoxingDataSeting.Instance.addDPSRefine / 100;

                if (player2 != null)
                {
                    // The slot-2 companion is scaled from the stored base player2HP and
                    // player2DPS, so repeated calls do not compound; HP 800 with addHPRefine 15
                    // gives 920 every time.
                    int pet2HP = player2HP + (int)((player2HP) * (BoxingDataSeting.Instance.addHPRefine / 100.0f));
                    int pet2DPS = player2DPS + (int)((player2DPS) * (BoxingDataSeting.Instance.addDPSRefine / 100.0f));
                    player2.hp = pet2HP;
                    gameRunTimeCtrl.hpCtrl.player2HP = pet2HP;
                    gameRunTimeCtrl.hpCtrl.ShowPlayer2HP(player2.hp, player2.hp);
                    Debuger.Deb.Log("怪血量" + player2.hp);

                    // The companion is treated as the pet here: its skills come from curPet's
                    // PetSkill row and the results are written into pet.
                    PetSkill tempSkill = DataManager.GetPetSkill(PlayerDataCtrl.Instance.curPet.m_unPetID);
                    var skill = DataManager.GetSkillData(tempSkill.Skill1ID);
                    player2DPSSkill1 = (int)skill.rate * pet2DPS / 100 + (int)skill.value;
                    pet.dpsSkill1 = player2DPSSkill1;

                    var skill2 = DataManager.GetSkillData(tempSkill.Skill2ID);
                    player2DPSSkill2 = (int)skill2.rate * pet2DPS / 100 + (int)skill2.value;
                    pet.dpsSkill2 = player2DPSSkill2;

                    var skill3 = DataManager.GetSkillData(tempSkill.Skill3ID);
                    player2DPSSkill3 = (int)skill3.rate * pet2DPS / 100 + (int)skill3.value;
                    pet.dpsSkill3 = player2DPSSkill3;







                }


                // The player's bar starts full at the recomputed HP.
                player.hp = player1HP;
                gameRunTimeCtrl.hpCtrl.player1HP = player.hp;
                int skill1ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 100 + PlayerDataCtrl.Instance.m_unSkillOneLevel;

                {
                // Damage is recomputed from the job-based skill rows with the new player1DPS;
                // fashion skills play no part in damage.
                var skill = DataManager.GetSkillData((uint)skill1ID);
                player1DPSSkill1 = (int)skill.rate * player1DPS / 100 + (int)skill.value;
                player.dpsSkill1 = player1DPSSkill1;


                int skill2ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 200 + PlayerDataCtrl.Instance.m_unSkillTwoLevel;

                var skill2 = DataManager.GetSkillData((uint)skill2ID);
                player1DPSSkill2 = (int)skill2.rate * player1DPS / 100 + (int)skill2.value;
                player.dpsSkill2 = player1DPSSkill2;


                int skill3ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 300 + PlayerDataCtrl.Instance.m_unSkillThreeLevel;
                var skill3 = DataManager.GetSkillData((uint)skill3ID);
                player1DPSSkill3 = (int)skill3.rate * player1DPS / 100 + (int)skill3.value;
                player.dpsSkill3 = player1DPSSkill3;
                }


              


                // A dead companion in slot 2 is brought back with its entrance.
                if (player2 != null)
                {
                    if (player2.isDeath)
                    {
                        player2.SetShowCome();
                    }
                }

            }
            // Refreshes slot 1 to a full bar and revives it if dead, whichever role sits there.
            gameRunTimeCtrl.hpCtrl.ShowPlayer1HP(player1.hp, player1.hp);
            if (player1.isDeath)
            {
                player1.SetShowCome();
            }

        }

        if (player2 != null)
        {
            // The player in slot 2: same recomputation, with the slot-1 companion scaled from its
            // stored base values.
            if (player == player2)
            {
                player2HP = PlayerDataCtrl.Instance.m_unBlood + PlayerDataCtrl.Instance.m_unBlood * BoxingDataSeting.Instance.addHPRefine / 100;
                player2DPS = PlayerDataCtrl.Instance.m_unAttack + PlayerDataCtrl.Instance.m_unAttack * BoxingDataSeting.Instance.addDPSRefine / 100;


                if (player1 != null)
                {
                    // Slot-1 pet scaling from the base player1HP and player1DPS, using float
                    // percentages as in ShowPetPrefab.
                    int pet1HP = player1HP + (int)((player1HP) * (BoxingDataSeting.Instance.addHPRefine / 100.0f));
                    int pet1DPS = player1DPS + (int)((player1DPS) * (BoxingDataSeting.Instance.addDPSRefine / 100.0f));
                    player1.hp = pet1HP;
                    gameRunTimeCtrl.hpCtrl.player1HP = pet1HP;
                    gameRunTimeCtrl.hpCtrl.ShowPlayer1HP(player1.hp, player1.hp);
                    Debuger.Deb.Log("怪血量" + player1.hp);

                    PetSkill tempSkill = DataManager.GetPetSkill(PlayerDataCtrl.Instance.curPet.m_unPetID);
                    var skill = DataManager.GetSkillData(tempSkill.Skill1ID);
                    player1DPSSkill1 = (int)skill.rate * pet1DPS / 100 + (int)skill.value;
                    pet.dpsSkill1 = player1DPSSkill1;

                    var skill2 = DataManager.GetSkillData(tempSkill.Skill2ID);
                    player1DPSSkill2 = (int)skill2.rate * pet1DPS / 100 + (int)skill2.value;
                    pet.dpsSkill2 = player1DPSSkill2;

                    var skill3 = DataManager.GetSkillData(tempSkill.Skill3ID);
                    player1DPSSkill3 = (int)skill3.rate * pet1DPS / 100 + (int)skill3.value;
                    pet.dpsSkill3 = player1DPSSkill3;
                    if (player1.isDeath)
                    {
                        player1.SetShowCome();
                    }
                }

                // The player's slot-2 bar starts full at the recomputed HP.
                player.hp = player2HP;
                gameRunTimeCtrl.hpCtrl.player2HP = player.hp;
                int skill1ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 100 + PlayerDataCtrl.Instance.m_unSkillOneLevel;

                {
                var skill = DataManager.GetSkillData((uint)skill1ID);
                player2DPSSkill1 = (int)skill.rate * player2DPS / 100 + (int)skill.value;
                player.dpsSkill1 = player2DPSSkill1;


                int skill2ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 200 + PlayerDataCtrl.Instance.m_unSkillTwoLevel;

                var skill2 = DataManager.GetSkillData((uint)skill2ID);
                player2DPSSkill2 = (int)skill2.rate * player2DPS / 100 + (int)skill2.value;
                player.dpsSkill2 = player2DPSSkill2;


                int skill3ID = PlayerDataCtrl.Instance.m_byJob * 1000 + 300 + PlayerDataCtrl.Instance.m_unSkillThreeLevel;
                var skill3 = DataManager.GetSkillData((uint)skill3ID);
                player2DPSSkill3 = (int)skill3.rate * player2DPS / 100 + (int)skill3.value;
                player.dpsSkill3 = player2DPSSkill3;
                }
            }
            // Refreshes slot 2 to a full bar and revives it if dead.
            gameRunTimeCtrl.hpCtrl.ShowPlayer2HP(player2.hp, player2.hp);
            if (player2.isDeath)
            {
                player2.SetShowCome();
            }
        }
        // Enemy slot 1 is rebuilt from the first entry; its return value is not checked, so the
        // bar refresh below is guarded by a null test.
        SetEnemy1Prefab(0);
        if (enemy1 != null)
        {
            gameRunTimeCtrl.hpCtrl.ShowEnemy1HP(enemy1.hp, enemy1.hp);
        }
        if (enemy2 != null)
        {
            gameRunTimeCtrl.hpCtrl.ShowEnemy2HP(enemy2.hp, enemy2.hp);
        }
        // The animation manager receives the current slot references before SetPrefabMsg reads
        // them.
        gameRunTimeCtrl.combatAnimationManager.player1 = player1;
        gameRunTimeCtrl.combatAnimationManager.player2 = player2;
        gameRunTimeCtrl.combatAnimationManager.enemy1 = enemy1;
        gameRunTimeCtrl.combatAnimationManager.enemy2 = enemy2;
        gameRunTimeCtrl.combatAnimationManager.SetPrefabMsg();
        gameRunTimeCtrl.gameRunTimeState = NewGameRunTimeCtrl.GameRunTimeState.Start;

        // cardsMaster is detached before RandomBG and attached afterwards to whatever
        // backGroundCtrl.bg then holds, so it follows the background that RandomBG leaves in
        // place.
        gameRunTimeCtrl.cardsMaster.gameObject.transform.parent = null;
        gameRunTimeCtrl.backGroundCtrl.RandomBG();
        gameRunTimeCtrl.cardsMaster.gameObject.transform.parent = gameRunTimeCtrl.backGroundCtrl.bg.transform;
        gameRunTimeCtrl.planesManager.ShowPoints();
        gameRunTimeCtrl.goldCtrl.ReSet();
    }


    /// <summary>
    /// 世界boss玩家加成
    /// </summary>
    public void Boss_SetPlayerDPS(float num)
    {
        // Stores the boss bonus for later ShowPlayerPrefab calls and refreshes both player-side
        // bars to full.
        boss_playerNum = num;
        if (player1 != null)
        {
            gameRunTimeCtrl.hpCtrl.ShowPlayer1HP(player1.hp, player1.hp);
        }

        if (player2 != null)
        {
            gameRunTimeCtrl.hpCtrl.ShowPlayer2HP(player2.hp, player2.hp);
        }
        // player must exist. The bonus raises only the player's own slot and only in Boss mode;
        // the role's dpsSkill fields are not touched here, only the stored base values.
        if (player.role == NewRoleCtrl.Role.Player1)
        {
            if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
            {
                // In place and cumulative: 200 with num 0.5 becomes 300, and a second call with
                // 0.5 makes it 450.
                player1DPSSkill1 += (int)((player1DPSSkill1) * num);
                player1DPSSkill2 += (int)((player1DPSSkill2) * num);
                player1DPSSkill3 += (int)((player1DPSSkill3) * num);
            }
        }
        else if (player.role == NewRoleCtrl.Role.Player2)
        {
            if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
            {
                player2DPSSkill1 += (int)((player2DPSSkill1) * num);
                player2DPSSkill2 += (int)((player2DPSSkill2) * num);
                player2DPSSkill3 += (int)((player2DPSSkill3) * num);
            }
        }
    }

    /// <summary>
    /// 改变角色的位置
    /// </summary>
    public void ChangePos(NewRoleCtrl role, NewRoleCtrl.Role go)
    {
        // Moves role into another slot for a while: its current role is saved in saveRole and
        // ReBackPos later restores it. Only Player1 and Enemy1 targets move and flip the role.
        Debuger.Deb.Log(role.name + "改变位置");
        role.saveRole = role.role;
        role.role = go;
        switch (go)
        {
            case NewRoleCtrl.Role.Player1:
                // The current occupant of slot 1 is flagged and told where to step aside, to
                // playerChangePos.
                if (player1 != null)
                {
                    player1.isChangePos = true;
                    player1.ChangePoint = playerChangePos;
                }
                role.gameObject.transform.position = rolePos1.position;
                // Negating the x scale mirrors the role so it faces the other way after moving to
                // the opposite side.
                role.gameObject.transform.localScale = new Vector3(-role.gameObject.transform.localScale.x,
                    role.gameObject.transform.localScale.y, role.gameObject.transform.localScale.z);
                role.tempRole = NewRoleCtrl.Role.Player1;
                role.reBackPos = ReBackPos;
                break;
            case NewRoleCtrl.Role.Enemy1:
                // Same for enemy slot 1: the current occupant steps aside to enemyChangePos.
                if (enemy1 != null)
                {
                    enemy1.isChangePos = true;
                    enemy1.ChangePoint = enemyChangePos;
                }
                role.gameObject.transform.position = enemyPos1.position;
                role.gameObject.transform.localScale = new Vector3(-role.gameObject.transform.localScale.x,
                   role.gameObject.transform.localScale.y, role.gameObject.transform.localScale.z);
                role.tempRole = NewRoleCtrl.Role.Enemy1;
                role.reBackPos = ReBackPos;
                break;
        }
        // roleState's x scale is negated on every call, including targets other than Player1 and
        // Enemy1 where the body itself is not flipped.
        if (role.roleState != null)
        {
            role.roleState.transform.localScale = new Vector3(-role.roleState.transform.localScale.x, role.roleState.transform.localScale.y, role.roleState.transform.localScale.z);
        }
    }

    /// <summary>
    /// 还原角色位置
    /// </summary>
    public void ReBackPos(NewRoleCtrl role)
    {
        // Undoes ChangePos for role: clears the slot occupant's flag, sends a living role back to
        // its in point with its scale flipped back, ends chaos, removes the state object and
        // restores the saved role.
        Debuger.Deb.Log("还原位置");
        switch (role.tempRole)
        {
            case NewRoleCtrl.Role.Player1:
                if (player1 != null)
                {
                    player1.isChangePos = false;
                }
                break;
            case NewRoleCtrl.Role.Enemy1:
                if (enemy1 != null)
                {
                    enemy1.isChangePos = false;
                }
                break;
        }
        // A dead role keeps its current position and its mirrored scale; only living roles return
        // to their in point.
        if (!role.isDeath)
        {
            role.gameObject.transform.position = role.inPoint.position;
            role.gameObject.transform.localScale = new Vector3(-role.gameObject.transform.localScale.x,
                    role.gameObject.transform.localScale.y, role.gameObject.transform.localScale.z);
        }

        // Chaos ends and the state object is removed whether or not the role is alive.
        role.isChaos = false;
        role.DesRoleStateOBJ();
        role.role = role.saveRole;

    }

    /// <summary>
    /// 宠物重生
    /// </summary>
    public void ReLive(NewRoleCtrl role, int curHP)
    {
        // Replays the entrance, then updates the bar of the slot given by role.role; the maximum
        // is read from that slot's field (player1.hp and so on) and curHP is the HP it returns
        // with.
        role.SetShowCome();
        switch (role.role)
        {
            case NewRoleCtrl.Role.Player1:
                gameRunTimeCtrl.hpCtrl.ShowPlayer1HP(player1.hp, curHP);
                break;
            case NewRoleCtrl.Role.Player2:
                gameRunTimeCtrl.hpCtrl.ShowPlayer2HP(player2.hp, curHP);
                break;
            case NewRoleCtrl.Role.Enemy1:
                gameRunTimeCtrl.hpCtrl.ShowEnemy1HP(enemy1.hp, curHP);
                break;
            case NewRoleCtrl.Role.Enemy2:
                gameRunTimeCtrl.hpCtrl.ShowEnemy2HP(enemy2.hp, curHP);
                break;
        }
    }

    public void Player1BtnClick(IUIObject obj)
    {
        // Both buttons do the same: in Copy, Refine and DragonLair they open the resurgence panel
        // unless it is already shown; in other modes a click does nothing.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy ||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
        {
            if (!gameRunTimeCtrl.planesManager.IsShowResurgence())
            {
                gameRunTimeCtrl.planesManager.ShowResurgence();
            }
        }
    }

    public void Player2BtnClick(IUIObject obj)
    {
        // Same mode check and single-panel guard as Player1BtnClick.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy ||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine ||
            BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
        {
            if (!gameRunTimeCtrl.planesManager.IsShowResurgence())
            {
                gameRunTimeCtrl.planesManager.ShowResurgence();
            }
        }
    }
}
