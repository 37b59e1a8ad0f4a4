using UnityEngine;

/// <summary>
/// Frame pump for delayed telegrams; GameMaster adds it to its own object, which survives scene
/// loads.
/// </summary>
public class MessageManager : MonoBehaviour
{
    void Update()
    {
        MessageDispatcher.Instance().DispatchDelayedMessages();
    }
}
