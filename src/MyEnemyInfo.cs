using UnityEngine;

/// <summary>
/// One enemy of the enemy list, with signed copies of the server's values, in the shape of
/// MyFriendInfo without the relation fields.
/// </summary>
public class MyEnemyInfo
{
    public int m_uID;
    public int m_jobID;
    public string m_nameSZ;
    public int m_level;
    public int m_att;
    public int m_life;
    public int m_stage;
    public int m_unFashionID;

    public MyEnemyInfo()
    {

    }
}
