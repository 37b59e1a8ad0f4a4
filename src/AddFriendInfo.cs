/*
 * Holds one friend candidate's id, job, name, level, attack and life, copied from an
 * SBriefInfoToAdd record.
 */
using UnityEngine;

public class AddFriendInfo
{
    public int m_uID;
    public int m_jobID;
    public string m_nameSZ;
    public int m_level;
    public int m_att;
    public int m_life;

    public AddFriendInfo()
    {

    }

    /// <summary>
    /// Id, attack and blood are cast to int, and blood fills m_life.
    /// </summary>
    public AddFriendInfo(SBriefInfoToAdd info)
    {
        m_uID = (int) info.m_unRoleID;
        m_jobID = info.m_unRace;
        m_nameSZ = info.m_szName;
        m_level = info.m_ubLevel;
        m_att = (int)info.m_unAttack;
        m_life = (int)info.m_unBlood; 
    }
}
