/*
 * Outgoing test message taking its ID from NetworkNomarl. Its body is one uint, so the body length
 * reported is 4.
 */
using UnityEngine;

public class CTG_TestMessage : CTG_MessageBase
{
    public uint m_par;

    public CTG_TestMessage() : base(NetworkNomarl.CTG_TestMessage_ID)
    {
    }
    public override int  GetBodyLength  ()
    {
        return 4;
    }
	
	public override void WriteMessageBody  ()
    {
        WriteData(m_par);
    }

    public override string  MsgToString  ()
    {
        return "CTG_TestMessage";
    }
}
