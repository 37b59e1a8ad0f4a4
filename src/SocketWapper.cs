/*
 * Wraps an IPv4 TCP Socket and moves bytes between it and ByteArray buffers. RecvBytes polls first
 * and reads only what Available reports, so it does not wait for data, while SendBytes sends what
 * the buffer holds; both split the transfer into two socket calls when the region runs past the
 * end of the underlying array. The _bConnected flag gates connect state and reads, and is cleared
 * by Disconnect or when the peer closes, which also fires _dlgOnDisconnect.
 */
using System;
using System.Net;
using System.Net.Sockets;


class SocketWapper
{	
	public delegate void    DisconnectDelegate();	

	public DisconnectDelegate _dlgOnDisconnect;
	public Socket  _socket;
	
	public bool _bConnected { get; set; }
	
	public SocketWapper()
	{
		_socket = null;
		_bConnected = false;
	}

	public bool Connect(string strIp, int nPort)
	{
        try
        {
            if (null != _socket)
            {
                Disconnect();
            }

            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // IPAddress.Parse accepts only a literal address, not a host name; a parse or connect
            // failure is caught, logged and returns false.
            IPEndPoint ip = new IPEndPoint(IPAddress.Parse(strIp), nPort);
            _socket.Connect(ip);

            _bConnected = true;
        }
        catch (Exception ex)
        {
            _bConnected = false;
            NetworkDebug.WriteLine(ex.ToString());
        }

        return _bConnected; 
	}

	public void Disconnect()
	{
		if(!_bConnected)
			return;

        if (null != _socket)
        {
            _socket.Close();
            _socket = null;
        }

        _bConnected = false;	

		NetworkDebug.WriteLine("Disconnect");
	}

	public bool RecvBytes(ByteArray recvBuffer)
	{
		if(!_bConnected)
		{
			return true;
		}

		// A zero timeout makes Poll return at once; it reports true when data is waiting or when
		// the connection has been closed.
		bool bRead = _socket.Poll(0, SelectMode.SelectRead);
		if(!bRead)
		{
			return true;
		}

		// Readable with nothing available means the peer closed the connection, so the flag is
		// cleared and the disconnect callback runs.
		if(0 == _socket.Available)
		{
            _bConnected = false;
            if (null != _dlgOnDisconnect)
            {
                _dlgOnDisconnect();
            }
			return false;
		}

		int nActRecvSize = 0;
		int nRecvAvailable = Math.Min(_socket.Available, recvBuffer.GetWritableLength());
		int nHeadWritableSize = recvBuffer.GetBufferLength() - recvBuffer.GetWriteOffset();
		// The free space runs past the end of the array, so the read is split: with a 100-byte
		// buffer, write offset 90 and 30 bytes to take, the first read fills 10 bytes up to the
		// end and the second reads 20 at the write offset IncReadableSize leaves behind.
		if(nRecvAvailable > nHeadWritableSize)
		{
			int nSizeOne = nHeadWritableSize;
			int nSizeTwo = nRecvAvailable - nHeadWritableSize;

		  	//接收第一段
			if(RecvBytes(recvBuffer.GetBuffer(), recvBuffer.GetWriteOffset(), nSizeOne, ref nActRecvSize)
				&& nActRecvSize == nSizeOne)
			{
				recvBuffer.IncReadableSize(nActRecvSize);
				nActRecvSize = 0;

				//接收第二段
				if(RecvBytes(recvBuffer.GetBuffer(), recvBuffer.GetWriteOffset(), nSizeTwo, ref nActRecvSize) 
					&& nActRecvSize == nSizeTwo)
				{
					recvBuffer.IncReadableSize(nActRecvSize);
					return true;
				}
			}
		}
		else
		{
			if(RecvBytes(recvBuffer.GetBuffer(), recvBuffer.GetWriteOffset(), nRecvAvailable, ref nActRecvSize))
			{
				if(nActRecvSize > 0)
	            {
	                recvBuffer.IncReadableSize(nActRecvSize);
	            }
				return true;
			}
		}

        NetworkMaster.Instance.CheckSocketBuffer1();
		return false;
	}

	public bool SendBytes(ByteArray sendBuffer)
	{
		int nActSendSize = 0;
		int nSendAvailable = sendBuffer.GetReadableLength();
		if(0 == nSendAvailable) 
		{
			return true;
		}

		int nHeadReadableSize = sendBuffer.GetBufferLength() - sendBuffer.GetReadOffset();
		if(nSendAvailable > nHeadReadableSize)
		{
			int nSizeOne = nHeadReadableSize;
			int nSizeTwo = nSendAvailable - nHeadReadableSize;

			if(SendBytes(sendBuffer.GetBuffer(), sendBuffer.GetReadOffset(), nSizeOne, ref nActSendSize) && nActSendSize > 0)
			{	
				sendBuffer.DecReadableSize(nActSendSize);
				// A partial send of the first segment still counts as success; the unsent bytes
				// stay readable for the next call.
				if(nActSendSize < nSizeOne)
				{
					return true;
				}
				else if(nActSendSize == nSizeOne)
				{
					nActSendSize = 0;

					if(SendBytes(sendBuffer.GetBuffer(), sendBuffer.GetReadOffset(), nSizeTwo, ref nActSendSize) 
						&& nActSendSize <= nSizeTwo && nActSendSize > 0)
					{
						sendBuffer.DecReadableSize(nActSendSize);
						return true;
					}
				}
			}		
		}
		else
		{
			//发送首尾
			if(SendBytes(sendBuffer.GetBuffer(), sendBuffer.GetReadOffset(), nSendAvailable, ref nActSendSize) && nActSendSize > 0)
			{
				sendBuffer.DecReadableSize(nActSendSize);				
				return true;
			}
		}

		return false;
	}

	bool RecvBytes(byte[] byValue, int nOffset, int nWritableSize, ref int nRecvSize)
	{
		nRecvSize = 0;
		// A non-positive size reads nothing and reports success with nRecvSize 0.
		if(nWritableSize <= 0)
			return true;

        SocketError errorCode = (SocketError)(-1);
		try
		{
			nRecvSize = _socket.Receive(byValue, nOffset, nWritableSize, SocketFlags.None, out errorCode);
		}
		catch (SocketException ex)
		{			
            NetworkDebug.WriteLine(ex.ToString());
			return false;
		}

		NetworkMaster.Instance.CheckSocketBuffer2();
		return true;
	}

	bool SendBytes(byte[] byValue, int nOffset, int nReadableSize, ref int nSendSize)
	{
		nSendSize = 0;
	
		if(nReadableSize <= 0)
			return true;
		
        SocketError errorCode = (SocketError)(-1);
		try
		{
			nSendSize = _socket.Send(byValue, nOffset, nReadableSize, SocketFlags.None, out errorCode);
		}
		catch(SocketException ex)
		{				
			NetworkDebug.WriteLine(ex.ToString());
			return false;
		}

        // A non-success code closes the connection but still returns true; the callers then treat
        // a zero nSendSize as failure through their nActSendSize > 0 checks.
        if (SocketError.Success != errorCode)
        {
            Disconnect();
        }

		return true;
	}
}
