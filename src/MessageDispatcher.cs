using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Delivers telegrams to entities: at once when the delay is 0 or less, otherwise when Time.time
/// reaches the due time. MessageManager (on the GameMaster object) calls DispatchDelayedMessages
/// every frame.
/// </summary>
public class MessageDispatcher
{
    private static MessageDispatcher instance;

    // Kept in due-time order; equal times keep the order they were sent in.
    private List<Telegram> m_PriorityQ = new List<Telegram>();

    public static MessageDispatcher Instance()
    {
        if (instance == null)
        {
            instance = new MessageDispatcher();
        }
        return instance;
    }

    /// <summary>
    /// delay is in seconds of game time. A telegram for an ID with no live entity is dropped.
    /// </summary>
    public void DispatchMessage(float delay, int sender, int receiver, int msg, object extraInfo)
    {
        if (delay <= 0f)
        {
            Discharge(new Telegram(Time.time, sender, receiver, msg, extraInfo));
            return;
        }
        Telegram telegram = new Telegram(Time.time + delay, sender, receiver, msg, extraInfo);
        int i = m_PriorityQ.Count;
        while (i > 0 && m_PriorityQ[i - 1].DispatchTime > telegram.DispatchTime)
        {
            i--;
        }
        m_PriorityQ.Insert(i, telegram);
    }

    /// <summary>
    /// Sends every queued telegram that is due.
    /// </summary>
    public void DispatchDelayedMessages()
    {
        while (m_PriorityQ.Count > 0 && m_PriorityQ[0].DispatchTime <= Time.time)
        {
            Telegram telegram = m_PriorityQ[0];
            m_PriorityQ.RemoveAt(0);
            Discharge(telegram);
        }
    }

    private void Discharge(Telegram telegram)
    {
        BaseGameEntity receiver = EntityManager.Instance().GetEntityFromID(telegram.Receiver);
        if (receiver == null)
        {
            Debuger.Deb.LogWarning("MessageDispatcher: no entity " + telegram.Receiver + " for message " + telegram.Msg);
            return;
        }
        receiver.HandleMessage(telegram);
    }
}
