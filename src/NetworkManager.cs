/// <summary>
/// One connection's facade: GS is the game server, CS the chat server. Each owns its own TcpClient,
/// and so its own buffers and reply table. The TcpClient is set up at construction, so replies can
/// be registered before the first Connect.
/// </summary>
public class NetworkManager
{
	private static NetworkManager _instanceGS = null;
	private static NetworkManager _instanceCS = null;

	private TcpClient _tcpClient;

	public static NetworkManager GetInstanceGS()
	{
		if (null == _instanceGS)
		{
			_instanceGS = new NetworkManager();
		}
		return _instanceGS;
	}

	public static NetworkManager GetInstanceCS()
	{
		if (null == _instanceCS)
		{
			_instanceCS = new NetworkManager();
		}
		return _instanceCS;
	}

	private NetworkManager()
	{
		_tcpClient = new TcpClient();
		_tcpClient.Init();
	}

	public bool RegisterMessage(int nMsgID, GTC_MessageBase message)
	{
		return _tcpClient.GetProtocolManager().RegGTCMessage(nMsgID, message);
	}

	public bool Connect(string strIp, int nPort)
	{
		return _tcpClient.Connect(strIp, nPort);
	}

	/// <summary>
	/// Queues the request's frame; with bFlush it is sent at once, otherwise on the next Update.
	/// Returns false when the send buffer has no room for the whole frame.
	/// </summary>
	public bool SendMsg(CTG_MessageBase msg, bool bFlush)
	{
		if (!msg.WriteMessage(_tcpClient.GetSendBuffer()))
		{
			Debuger.Deb.LogWarning("send buffer full, dropped " + msg.MsgToString());
			return false;
		}
		if (bFlush)
		{
			_tcpClient.Flush();
		}
		return true;
	}

	/// <summary>
	/// Receives and dispatches what has arrived, then sends what is queued. Does nothing while
	/// disconnected.
	/// </summary>
	public void Update()
	{
		_tcpClient.RecvData();
		_tcpClient.Flush();
	}

	public void DisConnect()
	{
		_tcpClient.Disconnect();
	}

	public bool IsConnected()
	{
		return _tcpClient.IsConnected();
	}
}
