using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Set-up of the next or current fight, filled by the screen that starts it and read by the fight
/// scene: type, enemies, card slots, friend and opponent, plus results and bonuses that last
/// from one fight to the next.
/// </summary>
public class BoxingDataSeting
{
    public enum BoxingType
    {
        Copy,
        Boss,
        Refine,
        Guider,
        DragonLair,
        Plunder,
        Challenge,
        Revenge
    }

    public static BoxingDataSeting Instance = new BoxingDataSeting();

    public BoxingType currentType;
    public int CopyID;
    public int bgID;

    // enemys: one entry per enemy slot, 0 = empty; enemyMessageList: the monsters, one per wave.
    public List<int> enemys = new List<int>();
    public List<MonsterTemplate> enemyMessageList = new List<MonsterTemplate>();
    public int GetEnemyIndex;
    // The six card slots, as BuildCardSlotArrange_Melreria gives them.
    public List<int> cardsType = new List<int>();
    public List<GameObject> tempBossRoles = new List<GameObject>();

    // Plunder, challenge and revenge: the opponent, the side they stand on (1 or 2) and their pet.
    public SBoxingRoleMsg enemyRoleMessages;
    public int enemyPos;
    public SEnemyPetInfo enemyPetMessages;
    // The helping friend; m_unRoleID 0 = none.
    public SBoxingRoleMsg friendMessage;

    public bool chooseMapBox;
    public bool isCopyEndRound;
    public bool isTriggerRandomTask;
    public byte currentRandomTaskID;
    public int hitBoss;
    public int bossAttackNum;

    // Dragon lair: the dragon's level and HP carried between fights.
    public int DragonQuality;
    public int curEnemyHP;
    public int totalEnemyHP;
    public uint ivliteID;

    // Trial (refine): bonuses and round reached, kept across ClearData.
    public bool flagRefine;
    public int addDPSRefine;
    public int addHPRefine;
    public int addDPSEX;
    public int addHPEX;
    public int roundNumEX;

    // Drops of the last fight.
    public byte m_ubCount;
    public SEquipItem[] m_sEquipDropLists = new SEquipItem[1];
    public SItemInfo[] m_unItemIDs;
    public SPetInfo[] m_sPetLists;
    public SPetInfo[] pets;

    /// <summary>
    /// Seconds left of the boss revive wait; BossCtrl counts it down once a second. It survives
    /// ClearData, so leaving and re-entering the boss fight resumes the wait.
    /// </summary>
    public int time;

    // Time.realtimeSinceStartup when the fight was left during the wait; -1 = not left.
    private float leaveTime = -1f;

    /// <summary>
    /// Wave index's monster, false past the last wave. The entry itself may be null.
    /// </summary>
    public bool GetEnemyMessage(ref MonsterTemplate monster, int index)
    {
        if (index < 0 || index >= enemyMessageList.Count)
        {
            return false;
        }
        monster = enemyMessageList[index];
        return true;
    }

    /// <summary>
    /// The opponent role, false when there is none.
    /// </summary>
    public bool GetEnemyMessage(ref SBoxingRoleMsg role)
    {
        role = enemyRoleMessages;
        return role.m_unRoleID != 0;
    }

    /// <summary>
    /// Forgets the fight's enemies, cards, friend, opponent and per-fight counters. The type, copy,
    /// background, trial bonuses, dragon and drop data and the boss revive wait stay.
    /// </summary>
    public void ClearData()
    {
        enemys.Clear();
        enemyMessageList.Clear();
        GetEnemyIndex = 0;
        cardsType.Clear();
        tempBossRoles.Clear();
        enemyRoleMessages = new SBoxingRoleMsg();
        enemyPos = 0;
        enemyPetMessages = new SEnemyPetInfo();
        friendMessage = new SBoxingRoleMsg();
        chooseMapBox = false;
        isCopyEndRound = false;
        isTriggerRandomTask = false;
        currentRandomTaskID = 0;
        hitBoss = 0;
        bossAttackNum = 0;
        if (time > 0)
        {
            leaveTime = Time.realtimeSinceStartup;
        }
    }

    /// <summary>
    /// Takes the revive wait back from the time spent out of the fight, and stops counting that
    /// time. At least 1 second stays, so BossCtrl's next tick ends the wait.
    /// </summary>
    public void EndTime()
    {
        if (leaveTime >= 0f)
        {
            time = System.Math.Max(1, time - (int)(Time.realtimeSinceStartup - leaveTime));
            leaveTime = -1f;
        }
    }
}
