using UnityEngine;

/// <summary>
/// An object that takes part in messaging: it has an ID, unique among registered entities (the
/// EntityManager keys on it), and answers telegrams in HandleMessage.
/// </summary>
public class BaseGameEntity : MonoBehaviour
{
    private int m_ID;

    public int ID()
    {
        return m_ID;
    }

    /// <summary>
    /// Must run before EntityManager.RegisterEntity, which files the entity under this ID.
    /// </summary>
    public void SetID(int id)
    {
        m_ID = id;
    }

    /// <summary>
    /// Returns true when the telegram was handled. The base entity handles nothing.
    /// </summary>
    public virtual bool HandleMessage(Telegram telegram)
    {
        return false;
    }
}
