/*
 * Maps integer message ids to reusable message objects, each carrying a handler delegate. Init
 * creates the map if needed, registers the built-in entry for id 1, then calls the OnInit hook so
 * a subclass can register more. GetMessage falls back to the id 1 entry for any unknown key, so
 * Init must run before any lookup or registration.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProtocolManager
{
    public static int GTC_Disconnect = 0;
    public static int GTC_NotRegistring = 1;

#region GTC_NotRegistring
    public bool Handle_NotRegistring(MessageBase message)
    {
        // Only logs the id, length and name, then returns true.
        NetworkDebug.WriteLine(string.Format("type:{0}, size:{1}, name:{2}",
            message.GetMessageID(), message.GetLength(), message.MsgToString()));
        return true;
    }

    private class CMsg_GTC_NotRegistring : GTC_MessageBase
    {
        byte[] m_byDefault;
        public CMsg_GTC_NotRegistring () : base(GTC_NotRegistring)
        {
            m_byDefault = new byte[2 * 1024];
        }
        public override void ParseMessagBody()
        {
            // Reads the body into a buffer of at least 2048 bytes, grown to fit the body, so the
            // stream stays aligned for the next message.
            if (m_byDefault.Length < GetBodyLength())
            {
                m_byDefault = new byte[GetBodyLength()];
            }
            ReadData(m_byDefault, GetBodyLength());
        }
        public override string MsgToString()
        {
            return "CMsg_GTC_NotRegistring";
        }
    };
#endregion

    public virtual void OnInit() { }

    /// <summary>
    /// Stays null until Init, so GetMessage and RegGTCMessage throw if called earlier.
    /// </summary>
    private Dictionary<int, GTC_MessageBase> _msgKeyMessageMap = null;
    public void Init()
    {
        if (_msgKeyMessageMap == null)
        {
            _msgKeyMessageMap = new Dictionary<int, GTC_MessageBase>();
        }

        // Registered before OnInit, so a later attempt to register key 1 returns false.
        GTC_MessageBase nMessage = new CMsg_GTC_NotRegistring();
        nMessage._messageHandler = Handle_NotRegistring;
        RegGTCMessage(GTC_NotRegistring, nMessage);

        OnInit();
    }

    public GTC_MessageBase GetMessage(int key)
    {
        if (_msgKeyMessageMap.ContainsKey(key))
        {
            return _msgKeyMessageMap[key];
        }

        // An unknown key, say 42, yields the id 1 entry rather than throwing.
        return _msgKeyMessageMap[GTC_NotRegistring];
    }

    //注册协议
    public bool RegGTCMessage(int key, GTC_MessageBase message)
    {
        // Refuses a key already present, and also one instance under a second key.
        if (!_msgKeyMessageMap.ContainsKey(key) && !_msgKeyMessageMap.ContainsValue(message))
        {
            _msgKeyMessageMap.Add(key, message);
            return true;
        }
        else
        {
            return false;
        }
    }

    private void UnRegGTCMessage(int key)
    {
        if (_msgKeyMessageMap.ContainsKey(key))
        {
            _msgKeyMessageMap.Remove(key);
        }
    }
}
