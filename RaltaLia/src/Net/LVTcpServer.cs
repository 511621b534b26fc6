/*
 * Accepts TCP connections on one listening socket, keeps up to a set number of connected clients
 * in a shared list, and passes each chunk a client receives to the receive handler. Start binds
 * and arms the accept loop, and every accepted socket goes through NewConnection, which registers
 * it and arms its first receive. OnReceiveData takes a copy of the bytes from the nested Client,
 * runs the handler, then re-arms that client's receive. A zero-length read closes the client and
 * removes it from the list. The list is locked around changes because socket callbacks can run on
 * other threads.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;

namespace RaltaLia.Net
{
	public class LVTcpServer : LVTcpBase
	{
		/// <summary>
		/// Called with each accepted socket after it has been registered and its first receive
		/// armed.
		/// </summary>
		protected ConnectionRequestHandler mConnectionRequestHandler;

		private ArrayList mClients;
		private int		  mMaxClients;
		private bool	  mbIsRunning;

		public LVTcpServer(int maxClients, ReceiveHandler rh, ConnectionRequestHandler crh, ErrorHandler eh)	
		{
			mMaxClients    = maxClients;
			mReceiveHandler = rh;
			mConnectionRequestHandler = crh;
			mErrorHandler  = eh;

			// This is only the initial capacity, and the limit itself is checked in NewConnection.
			mClients       = new ArrayList(maxClients);
		}

		public int ClientCount
		{
			get { return mClients.Count; }
		}

		public IPEndPoint[] Clients
		{
			get
			{
				lock (mClients)
				{
					IPEndPoint[] clients = new IPEndPoint[mClients.Count];

					for (int i = 0; i < mClients.Count; i++)
					{
						clients[i] = (IPEndPoint)((Client)mClients[i]).Socket.RemoteEndPoint;
					}

					return clients;
				}
			}
		}

		public bool IsRunning
		{
			get { return mbIsRunning; }
		}

		/// <summary>
		/// For each endpoint, sends the message to every registered client whose remote endpoint
		/// equals it, and endpoints that match no client are skipped.
		/// </summary>
		public void Send(IPEndPoint[] clients, byte[] message)
		{
			lock (mClients)
			{
				foreach (IPEndPoint ep in clients)
				{
					foreach (Client c in mClients)
					{
						if (c.Socket.RemoteEndPoint.Equals(ep))
							c.Socket.BeginSendTo(message, 0, message.Length,
												 SocketFlags.None, ep, new AsyncCallback(this.OnEndSend), c.Socket);
					}
				}
			}
		}

		public void Start(string hostIp, int port)
		{
			mSocket  = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			IPEndPoint ep = new IPEndPoint(IPAddress.Parse(hostIp), port);
			mSocket.Bind(ep);
			// mMaxClients also serves as the listen backlog.
			mSocket.Listen(mMaxClients);

			mSocket.BeginAccept(new AsyncCallback(this.OnConnectRequest), mSocket);
			mbIsRunning = true;
		}

		public void Stop()
		{
			// Cleared first so that an accept completing during Stop does not re-arm BeginAccept.
			mbIsRunning = false;
			lock (mClients)
			{
				foreach (Client c in mClients.ToArray())
				{
					try { c.Socket.Shutdown(SocketShutdown.Both); }
					catch (SocketException) {}	// reset by the client, not yet removed
				}
				mClients.Clear();
			}
			// After the close, a pending EndAccept throws ObjectDisposedException, which
			// OnConnectRequest swallows.
			mSocket.Close();
		}

		protected override void OnReceiveData(IAsyncResult ar)
		{
			Client c     = ar.AsyncState as Client;
			byte[] bytes = c.GetReceivedData(ar);

			// Zero bytes means the peer closed the connection or EndReceive failed inside
			// GetReceivedData.
			if (bytes.Length > 0)
			{
				LVTcpClientArgs args = new LVTcpClientArgs(bytes);
				args.ByteCount = bytes.Length;
				// The handler runs on the callback thread, and the next receive is armed only
				// after it returns, so one client's data is delivered in order and never
				// concurrently.
				mReceiveHandler(this, args);
				c.ReceiveCallback(this);
			}
			else
			{
				lock (mClients)
				{
					c.Socket.Close();
					mClients.Remove(c);
				}
			}
		}

		private void NewConnection(Socket clientSocket)
		{
			Client c = new Client(clientSocket);

			// With mMaxClients at 2 and two clients registered, a third accepted socket is closed
			// and reported to the error handler.
			if (mClients.Count < mMaxClients)
			{
				lock (mClients)
					mClients.Add(c);
				c.ReceiveCallback(this);
				mConnectionRequestHandler(c.Socket);
			}
			else
			{
				clientSocket.Close();
				mErrorHandler(this, new Exception("Maximum clients count exceeded!"));
			}
		}

		private void OnConnectRequest(IAsyncResult ar)
		{
			Socket socket       = ar.AsyncState as Socket;
			Socket clientSocket;
			try { clientSocket = socket.EndAccept(ar); }
			catch (ObjectDisposedException) { return; }	// the listener was closed by Stop
			NewConnection(clientSocket);
			if (mbIsRunning)
				socket.BeginAccept(new AsyncCallback(this.OnConnectRequest), socket);
		}

		private void OnEndSend(IAsyncResult ar)
		{
			Socket socket = ar.AsyncState as Socket;
			try { socket.EndSendTo(ar); }
			catch (Exception e) { mErrorHandler(this, e); }	// reset by the client, or closed on its reset
		}

		#region Client Class
		/// <summary>
		/// !!!INTERNAL USE ONLY!!!
		/// </summary>
		internal sealed class Client
		{
			private Socket mSocket;
			/// <summary>
			/// Each receive reads at most 1024 bytes, so a longer message reaches the handler in
			/// several chunks.
			/// </summary>
			private byte[] mReceiveBuffer = new byte[1024];

			public Client(Socket socket)
			{
				mSocket = socket;
			}

			// AsyncCallback intercepted by LVTcpServer
			public void ReceiveCallback(LVTcpServer server)
			{
				AsyncCallback cb  = new AsyncCallback(server.OnReceiveData);
				mSocket.BeginReceive( mReceiveBuffer, 0, mReceiveBuffer.Length,
									  SocketFlags.None, cb, this);
			}

			public Socket Socket
			{
				get { return mSocket; }
			}

			public byte[] GetReceivedData(IAsyncResult ar)
			{
				int bytes = 0;
				try { bytes = mSocket.EndReceive(ar); }
				catch (SocketException) {}	// shut down by Stop or reset: handled as a close

				// Copying only the bytes read lets the buffer be reused by the next receive, and a
				// failed EndReceive yields an empty array.
				byte[] receivedBytes = new byte[bytes];
				Array.Copy(mReceiveBuffer, receivedBytes, bytes);

				return receivedBytes;
			}
		}
		#endregion
	}
}
