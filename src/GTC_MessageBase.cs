using System;

/// <summary>
/// Base of every server reply. TcpClient has read nLen, usLen and usMsgID already and stored the
/// last two here, so the body is usLen minus the 4 header bytes.
/// </summary>
public abstract class GTC_MessageBase : MessageBase
{
	public delegate bool MessageHandlerDelegate(MessageBase message);

	public MessageHandlerDelegate _messageHandler;

	public GTC_MessageBase(int nMsgID) : base(nMsgID)
	{
	}

	public GTC_MessageBase(EPacketType type) : base((int)type)
	{
	}

	public override int GetLength()
	{
		return usLen;
	}

	public override int GetBodyLength()
	{
		return usLen - GetHeadLength();
	}

	public abstract void ParseMessagBody();

	/// <summary>
	/// Parses the body from buffer, then skips whatever of the body the parser left unread (e.g.
	/// fields a newer server appends), so the next frame starts where it should.
	/// </summary>
	public bool ParseMessage(ByteArray buffer)
	{
		_dataPipe = buffer;
		int nRestAfterBody = buffer.GetReadableLength() - GetBodyLength();
		ParseMessagBody();
		int nUnread = buffer.GetReadableLength() - nRestAfterBody;
		if (nUnread > 0)
		{
			buffer.DecReadableSize(nUnread);
		}
		return true;
	}

	public bool Handling()
	{
		return null != _messageHandler && _messageHandler(this);
	}
}
