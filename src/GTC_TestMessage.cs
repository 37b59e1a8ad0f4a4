/*
 * Incoming test message taking its ID from NetworkNomarl, whose body is read as a single uint.
 */
using UnityEngine;

public class GTC_TestMessage : GTC_MessageBase
{
    public uint m_par;

    public GTC_TestMessage() : base(NetworkNomarl.GTC_TestMessage_ID)
    {
    }

    public override void ParseMessagBody  ()
    {
        ReadData(ref m_par);
    }

    public override string  MsgToString  ()
    {
        return "GTC_TestMessage";
    }
}
