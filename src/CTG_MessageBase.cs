using System;

/// <summary>
/// Base of every client request. A frame on the wire is [u16 nLen][u16 usLen][u16 usMsgID][body],
/// little-endian, with nLen = usLen = 4 + body length (the bytes that follow nLen).
/// </summary>
public abstract class CTG_MessageBase : MessageBase
{
	public CTG_MessageBase(int nMsgID) : base(nMsgID)
	{
	}

	public CTG_MessageBase(EPacketType type) : base((int)type)
	{
	}

	public override int GetLength()
	{
		return GetHeadLength() + GetBodyLength();
	}

	public abstract void WriteMessageBody();

	/// <summary>
	/// Writes the whole frame into pipe, or nothing at all when it does not fit, so the stream never
	/// holds half a frame. Writing leaves the fields as they were, so a saved request can be sent
	/// again after a reconnect.
	/// </summary>
	public bool WriteMessage(ByteArray pipe)
	{
		int nLen = GetLength();
		if (pipe.GetWritableLength() < sizeof(UInt16) + nLen)
			return false;

		usLen = (UInt16)nLen;
		_dataPipe = pipe;
		WriteData(usLen);
		WriteData(usLen);
		WriteData(usMsgID);
		WriteMessageBody();
		return true;
	}
}
