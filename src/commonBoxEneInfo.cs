using UnityEngine;

/// <summary>
/// The same confirmation box for deleting an enemy, opened from the EnemyInfo page, which
/// it closes with it on success.
/// </summary>
public class commonBoxEneInfo : commonBoxEne
{
    public EnemyInfo m_EnemyInfo;

    protected override MonoBehaviour Owner { get { return m_EnemyInfo; } }
}
