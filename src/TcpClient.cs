/*
 * Sends and receives length-prefixed messages over a socket wrapper, using circular byte buffers
 * for outgoing and incoming data. Init creates the wrapper, buffers and ProtocolManager, so it
 * must run before any other call. RecvData appends socket bytes to the receive buffer, then
 * OnRecvData runs a two-state reader: take a 2-byte length, wait until that many bytes are
 * buffered, then parse, handle and pass the message to NetworkMaster. Outgoing bytes are written
 * into the buffer from GetSendBuffer and go out on Flush.
 */
using System;

public class TcpClient
{
	const int MAX_SEND_BUFFER = 2 * 1024;
	const int MAX_RECV_BUFFER = 102400;

    public string flagMsg;			//消息异常标志 为空表示无异常
    public string saveMsg;			//存储异常消息
	enum eReadState
    {
        eReadState_LenCheck,
        eReadState_NetMessage,
    }
	private int _nextReadSize;
	private eReadState  _nextReadState;
	private ByteArray   _recvBuffer; 
	private ByteArray   _sendBuffer;
    private SocketWapper    _sockWapper;

	private ProtocolManager _porocolManager;

	public TcpClient()
	{
	}

	public void Init()
	{
		_sockWapper = new SocketWapper();
		_sockWapper._dlgOnDisconnect = new SocketWapper.DisconnectDelegate(OnDisconnect);

		_sendBuffer = new CircleByteArray(MAX_SEND_BUFFER);
		_recvBuffer = new CircleByteArray(MAX_RECV_BUFFER);

        // Reading starts by expecting the 2-byte length prefix.
        _nextReadSize = sizeof(UInt16);
        _nextReadState = eReadState.eReadState_LenCheck;

		_porocolManager = new ProtocolManager();
		_porocolManager.Init();
	}

	public ProtocolManager GetProtocolManager()
	{
		return _porocolManager;
	}

	public bool Connect(string strIp, int nPort)
	{
		_sendBuffer.Reset();
        _recvBuffer.Reset();
		// A new connection discards leftover bytes and partial reads from any previous one.
		_nextReadSize = sizeof(UInt16);
        _nextReadState = eReadState.eReadState_LenCheck;
		return _sockWapper.Connect(strIp, nPort);
	}

	public void Disconnect()
	{
		if(!_sockWapper._bConnected)
			return;

		// Queued outgoing bytes go out before the socket closes.
		Flush();
		_sockWapper.Disconnect(); 	
	}

	public bool IsConnected()
	{
		return _sockWapper._bConnected;
	}

	public void RecvData()
	{
		if(!_sockWapper._bConnected)
			return;
		// OnRecvData runs whatever RecvBytes returns, so data already buffered is still processed.
		bool a = _sockWapper.RecvBytes(_recvBuffer);
		OnRecvData();
	}

	public void Flush()
	{
		if(!_sockWapper._bConnected)
			return;

		_sockWapper.SendBytes(_sendBuffer);
	}

    void OnRecvData()
	{
		switch(_nextReadState)
        {
		case eReadState.eReadState_LenCheck:
			{	
				//判断消息的长度是否满足2个字节
                if(sizeof(UInt16) != _nextReadSize)
                    return;

				//判断消息长度是否全部接收完毕
                if(!_recvBuffer.IsReadable(_nextReadSize))
					return;

				//读取消息长度
                UInt16 nLen = 0;
                if (!_recvBuffer.ReadData(ref nLen))
                    return;

				// The decoded length is how many more bytes must be buffered before parsing; e.g.
				// a length of 10 waits for 10 bytes.
				_nextReadSize = nLen;
				_nextReadState = eReadState.eReadState_NetMessage;
                NetworkDebug.WriteLine("Len*******:"+_nextReadSize.ToString());
				// Recursing at once handles a body that is already fully buffered without waiting
				// for another RecvData.
				OnRecvData();
				break;
			}
		case eReadState.eReadState_NetMessage:
			{
                NetworkShowCtrl.instance.HideNetShowCtrl();

				//判断消息是否接收完成
                if (!_recvBuffer.IsReadable(_nextReadSize))
                    return;

				GTC_MessageBase pNetMsg = ParseMessageHead();
				// On failure the state is left as NetMessage with the same size, so the reader is
				// not reset to the length step.
				if(null == pNetMsg || !pNetMsg.ParseMessage(_recvBuffer))
				{
					Debuger.Deb.LogWarning("msg error");
					return;
				}
                if(!pNetMsg.Handling())
                {
					Debuger.Deb.LogWarning("msg error");
                }
					

				// The reader returns to the length step even if Handling reported failure.
				_nextReadSize = sizeof(UInt16);
				_nextReadState = eReadState.eReadState_LenCheck;

                // flagMsg holds the message text during the callback and is cleared afterwards
                // unless NetworkMaster reports a socket error.
                flagMsg = pNetMsg.MsgToString();

                NetworkMaster.Instance.GTCMessageCallBack(pNetMsg); //回调
                if (!NetworkMaster.Instance.isSocketError)
                {
                    flagMsg = string.Empty;
                }
				// Later messages are received and dispatched only after this one's callback, so
				// callbacks run in arrival order.
				RecvData();
				break;
			}
		}
	}

	/// <summary>
	/// Reads a UInt16 length and then a UInt16 message id, gets the matching message object from
	/// ProtocolManager and stores both values on it; returns null if either read fails or the id
	/// has no message.
	/// </summary>
	GTC_MessageBase ParseMessageHead()
	{
        UInt16 usLen = 0;
        UInt16 usMsgID = 0;

		if (!_recvBuffer.ReadData(ref usLen))
		{
            NetworkDebug.WriteLine(string.Format("ParseMessageHead Failed:{0}", usLen));
			return null;
		}

		if (!_recvBuffer.ReadData(ref usMsgID))
		{
            NetworkDebug.WriteLine(string.Format("ParseMessageHead Failed usMsgID:{0}", usMsgID));
			return null;
		}

		GTC_MessageBase netMsg = _porocolManager.GetMessage(usMsgID);
		if (null == netMsg)
		{
			return null;
		}

		netMsg.usLen = usLen;
		netMsg.usMsgID = usMsgID;

		return netMsg;
	}	

    /// <summary>
    /// Set in Init as the socket wrapper's disconnect callback; it runs the handler for the
    /// GTC_Disconnect message.
    /// </summary>
    public void OnDisconnect()
    { 
        GTC_MessageBase netMsg = _porocolManager.GetMessage(ProtocolManager.GTC_Disconnect);
        netMsg.Handling();
    }

	public ByteArray GetSendBuffer()
	{
		return _sendBuffer;
	}
}
