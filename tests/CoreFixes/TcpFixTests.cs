/*
 * Drives LVTcpServer and LVTcpClient over loopback against raw sockets and a TcpListener. Wait
 * handles, set from the callbacks passed to their constructors, keep the test in step with the
 * networking threads. The server takes a client limit, a data callback, an accept callback and an
 * error callback; the client takes a buffer size, a data callback and an error callback. Each wait
 * gives up after three seconds, so a missing callback fails the test instead of hanging it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using RaltaLia.Net;
using RaltaLia.Tests.Core;
using Xunit;

namespace RaltaLia.Tests.CoreFixes
{
	public class TcpFixTests
	{
		static Socket ConnectedSocket(int port)
		{
			Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			// Bounds any blocking read on the test side to three seconds.
			s.ReceiveTimeout = 3000;
			s.Connect(IPAddress.Loopback, port);
			return s;
		}

		[Fact]
		public void ServerHandsTheReceivedLength()
		{
			int port = NetTests.FreePort();
			int count = -1;
			ManualResetEvent received = new ManualResetEvent(false);
			// Only the data callback does work here; ByteCount must equal the five bytes sent.
			LVTcpServer server = new LVTcpServer(2, (o, e) => { count = e.ByteCount; received.Set(); }, s => {}, (o, e) => {});
			server.Start("127.0.0.1", port);
			using (Socket client = ConnectedSocket(port))
			{
				client.Send(new byte[] { 1, 2, 3, 4, 5 });
				Assert.True(received.WaitOne(3000));
			}
			Assert.Equal(5, count);
		}

		[Fact]
		public void StopEndsTheServerAndTheProcessLives()
		{
			int port = NetTests.FreePort();
			ManualResetEvent accepted = new ManualResetEvent(false);
			LVTcpServer server = new LVTcpServer(2, (o, e) => {}, s => accepted.Set(), (o, e) => {});
			server.Start("127.0.0.1", port);
			using (Socket client = ConnectedSocket(port))
			{
				Assert.True(accepted.WaitOne(3000));
				// After Stop and a short pause, the server must have dropped every client and
				// report itself stopped while the client socket is still open.
				server.Stop();
				Thread.Sleep(500);
				Assert.Equal(0, server.ClientCount);
				Assert.False(server.IsRunning);
			}
		}

		[Fact]
		public void ClientOverTheMaximumIsClosed()
		{
			int port = NetTests.FreePort();
			ManualResetEvent refused = new ManualResetEvent(false);
			// With a limit of one, the second connection is over the maximum and must be reported
			// through the fourth callback.
			LVTcpServer server = new LVTcpServer(1, (o, e) => {}, s => {}, (o, e) => refused.Set());
			server.Start("127.0.0.1", port);
			using (Socket first = ConnectedSocket(port))
			using (Socket second = ConnectedSocket(port))
			{
				// Readable with nothing sent: the server has closed it by the time it reports. (An
				// orphaned socket is closed later by its finalizer, so this looks right away.)
				Assert.True(refused.WaitOne(3000));
				Assert.True(second.Poll(0, SelectMode.SelectRead));
			}
		}

		[Fact]
		public void RefusedConnectIsReported()
		{
			ManualResetEvent error = new ManualResetEvent(false);
			LVTcpClient client = new LVTcpClient(64, (o, e) => {}, (o, e) => error.Set());
			// A freshly found free port has no listener, so the connect is refused and the error
			// callback fires.
			client.Connect("127.0.0.1", NetTests.FreePort());
			Assert.True(error.WaitOne(3000));
			Assert.Throws<ObjectDisposedException>(() => client.LocalEndPoint);	// the socket is closed
		}

		[Fact]
		public void RemoteCloseRaisesDisconnected()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			ManualResetEvent connected = new ManualResetEvent(false), disconnected = new ManualResetEvent(false);
			LVTcpClient client = new LVTcpClient(64, (o, e) => {}, (o, e) => {});
			client.Connected += (o, e) => connected.Set();
			client.Disconnected += (o, e) => disconnected.Set();
			client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			// Closing the accepted socket at once ends the connection from the remote side.
			listener.AcceptSocket().Close();
			Assert.True(connected.WaitOne(3000));
			Assert.True(disconnected.WaitOne(3000));
			listener.Stop();
		}

		[Theory] // the last chunk comes while the handler is busy; "cdef" also fills the buffer
		[InlineData("cd")]
		[InlineData("cdef")]
		public void DataReceivedWhileTheHandlerIsBusyIsHandedOn(string second)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			string got = "";
			ManualResetEvent busy = new ManualResetEvent(false), release = new ManualResetEvent(false), disconnected = new ManualResetEvent(false);
			// A 4-byte buffer. The handler signals busy and then blocks until release is set, so
			// the later chunk arrives while it is still inside the first call.
			LVTcpClient client = new LVTcpClient(4, (o, e) => { got += Encoding.ASCII.GetString(e.DataBuffer, 0, e.ByteCount); busy.Set(); release.WaitOne(3000); }, (o, e) => {});
			client.Disconnected += (o, e) => disconnected.Set();
			client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			using (Socket server = listener.AcceptSocket())
			{
				server.Send(Encoding.ASCII.GetBytes("ab"));
				Assert.True(busy.WaitOne(3000));
				server.Send(Encoding.ASCII.GetBytes(second));
				// The pause lets the second chunk reach the client before the handler is released.
				Thread.Sleep(300);
				release.Set();
				// got must hold both chunks in order, and no disconnect may be reported for data
				// that arrived during the busy handler.
				Assert.True(SpinWait.SpinUntil(() => got == "ab" + second, 3000), got);
				Assert.False(disconnected.WaitOne(0));
			}
			listener.Stop();
		}

		[Fact]
		public void ClientsComingAndGoingDuringSendsAreSafe()
		{
			int port = NetTests.FreePort();
			LVTcpServer server = new LVTcpServer(100, (o, e) => {}, s => {}, (o, e) => {});
			server.Start("127.0.0.1", port);
			System.Collections.Generic.List<Socket> gone = new System.Collections.Generic.List<Socket>();
			// Each of the 300 connections shuts down its send side right after connecting, so the
			// server's client list keeps changing throughout the send loop below.
			Thread churn = new Thread(() => { for (int i = 0; i < 300; i++) { gone.Add(ConnectedSocket(port)); gone[i].Shutdown(SocketShutdown.Send); } });
			churn.Start();
			Exception error = null;
			while (churn.IsAlive && error == null)
			{
				// Sends to whatever the client list holds at that moment; any exception from a
				// client leaving mid-send ends the loop and fails the test.
				try { server.Send(server.Clients, new byte[] { 1 }); }
				catch (Exception e) { error = e; }
			}
			churn.Join();
			server.Stop();
			gone.ForEach(s => s.Close());
			Assert.Null(error);
		}

		[Fact] // a reset also ends a pending send
		public void ClientResetDuringASendIsReported()
		{
			int port = NetTests.FreePort();
			ManualResetEvent accepted = new ManualResetEvent(false), error = new ManualResetEvent(false);
			LVTcpServer server = new LVTcpServer(2, (o, e) => {}, s => accepted.Set(), (o, e) => error.Set());
			server.Start("127.0.0.1", port);
			Socket client = ConnectedSocket(port);
			Assert.True(accepted.WaitOne(3000));
			// 1 << 24 is 16,777,216 bytes, and the client never reads, so this send fills the
			// socket buffers.
			server.Send(server.Clients, new byte[1 << 24]);
			server.Send(server.Clients, new byte[1 << 24]);	// waits for room: the first filled the buffers
			Thread.Sleep(200);
			// A linger of zero seconds makes Close send a reset instead of a normal shutdown; the
			// reset must end the pending send and reach the error callback.
			client.LingerState = new LingerOption(true, 0);
			client.Close();
			Assert.True(error.WaitOne(3000));
			server.Stop();
		}
	}
}
