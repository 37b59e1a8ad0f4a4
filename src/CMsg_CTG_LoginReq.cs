/*
 * Request with code 2002. It writes the server ID and account ID (4 bytes each), then the account
 * name and password in fixed 30-byte slots, for 4 + 4 + 30 + 30 = 68 body bytes.
 */
using UnityEngine;

public class CMsg_CTG_LoginReq : CTG_MessageBase
{
    public uint m_serverId;
	public uint m_unAccID;
    public string m_strAccountName;	// 30
    public string m_strPassword;	// 30
    public CMsg_CTG_LoginReq() : base(2002)
	{
	}

	public override int GetBodyLength()
	{
		return 68;
	}
	
	public override void WriteMessageBody()
	{
        WriteData(m_serverId);
		WriteData(m_unAccID);
		WriteData(m_strAccountName,30);
		WriteData(m_strPassword,30);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_LoginReq";
	}
}
