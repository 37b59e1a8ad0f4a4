using UnityEngine;

/// <summary>
/// One friend of the friend list, with signed copies of the server's values, as AddFriendInfo
/// holds a suggested friend.
/// </summary>
public class MyFriendInfo
{
    public int m_uID;
    public int m_jobID;
    public string m_nameSZ;
    public int m_level;
    public int m_att;
    public int m_life;
    public int m_stage;
    public int m_unFashionID;
    /// <summary>
    /// Relation stage with this friend and the hearts gathered towards the next stage.
    /// </summary>
    public int m_heartLevel;
    public int m_heartCount;
    /// <summary>
    /// m_bGiftGived: a gift was sent to this friend today. m_bGiveMe: this friend sent one to the player.
    /// </summary>
    public bool m_bGiftGived;
    public bool m_bGiveMe;

    public MyFriendInfo()
    {

    }
}
