using UnityEngine;

/// <summary>
/// The same confirmation box for deleting a friend, opened from the FriendInfo page, which
/// it closes with it on success.
/// </summary>
public class commonBoxFriInfo : commonBoxFri
{
    public FriendInfo m_FriendInfo;

    protected override MonoBehaviour Owner { get { return m_FriendInfo; } }
}
