/*
 * Runs an LVTcpServer and an LVTcpClient on a free loopback port and checks the connection, one
 * message each way, and the disconnect. The callbacks set shared variables that the test polls
 * with WaitFor.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using RaltaLia.Net;
using Xunit;

namespace RaltaLia.Tests.Core
{
	[Collection("Core")]
	public class NetTests
	{
		/// <summary>
		/// Port 0 gets a free port from the OS. The listener is stopped so the server can bind that
		/// port.
		/// </summary>
		internal static int FreePort()
		{
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		private static void WaitFor(System.Func<bool> done)
		{
			// Waits up to 100 × 50 ms (about 5 s) and returns quietly on timeout, leaving the
			// failure to the assertions that follow.
			for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(50);
		}

		[Fact]
		public void ServerAndClientExchangeDataBothWays()
		{
			int port = FreePort();
			string atServer = null, atClient = null;
			var server = new LVTcpServer(2, (t, e) => atServer = Encoding.ASCII.GetString(e.DataBuffer), s => { }, (t, e) => { });
			server.Start("127.0.0.1", port);
			Assert.True(server.IsRunning);

			bool connected = false;
			// The client handler decodes only ByteCount bytes of its 64-byte buffer, while the
			// server handler decodes the whole DataBuffer.
			var client = new LVTcpClient(64, (t, e) => atClient = Encoding.ASCII.GetString(e.DataBuffer, 0, e.ByteCount), (t, e) => { });
			client.Connected += (s, e) => connected = true;
			client.Connect("127.0.0.1", port);
			WaitFor(() => connected && server.ClientCount == 1);
			// The server lists each client by an endpoint equal to the client's LocalEndPoint.
			Assert.Equal(client.LocalEndPoint, server.Clients.Single());

			client.Send(Encoding.ASCII.GetBytes("ping"));
			WaitFor(() => atServer != null);
			Assert.Equal("ping", atServer);

			server.Send(server.Clients, Encoding.ASCII.GetBytes("pong"));
			WaitFor(() => atClient != null);
			Assert.Equal("pong", atClient);

			client.Disconnect();
			WaitFor(() => server.ClientCount == 0);
			Assert.Equal(0, server.ClientCount);
		}
	}
}
