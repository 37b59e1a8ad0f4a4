/*
 * These tests check the game's ring buffer and message framing directly. The first fills an 8-byte
 * `CircleByteArray` past its end and checks that reads and writes are all-or-nothing. The second
 * connects the game's `TcpClient` to a loopback listener and sends it frames built by `Frame`. It
 * registers only id 3200, splits one frame across two sends, and pumps `RecvData` until the
 * handler has seen both values.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;
using SysTcpListener = System.Net.Sockets.TcpListener;

// The framing and ring-buffer rules every message of the game rests on, through the game's own
// TcpClient, ProtocolManager and handler registry.
public class NetworkTests
{
	[Fact]
	public void RingBufferKeepsValuesThatStraddleItsEnd()
	{
		var ring = new CircleByteArray(8);
		for (byte i = 0; i < 6; i++) Assert.True(ring.WriteData(i));
		byte b = 0;
		// Six bytes written and read leave the buffer empty with its write offset at 6.
		for (int i = 0; i < 6; i++) ring.ReadData(ref b);

		// The four bytes land at offsets 6, 7, 0 and 1, so the write offset wraps to 2.
		Assert.True(ring.WriteData(0x11223344u));
		Assert.Equal(2, ring.GetWriteOffset());
		Assert.False(ring.WriteData(0x01020304050607UL));   // no room: nothing written
		Assert.Equal(4, ring.GetReadableLength());
		ulong big = 0;
		// Reading the 8-byte value fails and leaves all 4 bytes, so the `uint` read that follows
		// gets them whole.
		Assert.False(ring.ReadData(ref big));               // too few bytes: nothing consumed
		uint value = 0;
		Assert.True(ring.ReadData(ref value));
		Assert.Equal(0x11223344u, value);
		Assert.Equal(0, ring.GetReadableLength());
	}

	static byte[] Frame(ushort id, params byte[] body)
	{
		var frame = new byte[6 + body.Length];
		// The length counts everything after the first length field: itself again, the id and the
		// body. A 4-byte body gives a length of 8 and a 10-byte frame.
		ushort len = (ushort)(4 + body.Length);
		BitConverter.GetBytes(len).CopyTo(frame, 0);
		BitConverter.GetBytes(len).CopyTo(frame, 2);
		BitConverter.GetBytes(id).CopyTo(frame, 4);
		body.CopyTo(frame, 6);
		return frame;
	}

	[Fact]
	public void FramesSplitAcrossReadsArriveWholeAndUnregisteredIdsAreSkipped()
	{
		Host.Reset();
		Host.RealTime = false;
		Host.AssetsPath = StartTests.Assets;
		UnityEngine.Object.Instantiate(Resources.Load("networkMsg"));
		var got = new System.Collections.Generic.List<uint>();
		NetworkHandlerRegistry.Handler<GTC_TestMessage> handler = (peer, msg) => got.Add(msg.m_par);
		NetworkHandlerRegistry.Instance.RegistHandler(handler);

		var listener = new SysTcpListener(IPAddress.Loopback, 0);
		listener.Start();
		var client = new TcpClient();
		client.Init();
		// Only 3200 is registered, so the 3999 frame must be skipped by its length.
		client.GetProtocolManager().RegGTCMessage(3200, RegisteredTest());
		Assert.True(client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
		using (Socket peer = listener.AcceptSocket())
		{
			byte[] unknown = Frame(3999, 1, 2, 3);
			byte[] first = Frame(3200, BitConverter.GetBytes(7u));
			byte[] second = Frame(3200, BitConverter.GetBytes(8u));
			peer.Send(unknown);
			// Five bytes cut the first frame inside its id field.
			peer.Send(first, 0, 5, SocketFlags.None);
			Pump(client, 20);
			Assert.Empty(got);                       // a frame cut in two waits for its rest
			peer.Send(first, 5, first.Length - 5, SocketFlags.None);
			peer.Send(second);
			// Pumping stops early once both values have arrived, and gives up after 100 tries.
			for (int i = 0; i < 100 && got.Count < 2; i++) Pump(client, 1);
		}
		client.Disconnect();
		listener.Stop();
		NetworkHandlerRegistry.Instance.UnregistHandler(handler);

		Assert.Equal(new uint[] { 7, 8 }, got);
	}

	static GTC_MessageBase RegisteredTest()
	{
		var message = new GTC_TestMessage();
		message._messageHandler = new MessageHandler().Handle_TestMessage;
		return message;
	}

	static void Pump(TcpClient client, int times)
	{
		for (int i = 0; i < times; i++) { client.RecvData(); Thread.Sleep(5); }
	}
}
