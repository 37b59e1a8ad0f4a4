/*
 * Chat message with code 1000: a one-byte chat type, then the content in a fixed 100-byte slot.
 * GetBodyLength counts the string at its full width, so the body is 1 + 100 = 101 bytes.
 */
using UnityEngine;

public class CMsg_CTCH_PublicChat : CTG_MessageBase
{
    public byte m_ChatType;
    public string m_szContent;	// 100
    public CMsg_CTCH_PublicChat() : base(1000)
	{
	}

	public override int GetBodyLength()
	{
		return 101;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_ChatType);
		WriteData(m_szContent,100);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTCH_PublicChat";
	}
}
