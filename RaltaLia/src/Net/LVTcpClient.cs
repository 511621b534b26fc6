using System;
using System.Net;
using System.Net.Sockets;

namespace RaltaLia.Net
{
	/// <summary>
	/// TCP client implementation. 
	/// </summary>
	public class LVTcpClient : LVTcpBase
	{
		public event EventHandler Connected;
		public event EventHandler Disconnected;

		private EndPoint mEndPoint;

		// Two-buffer strategy is used for receptions : the ReceiveHandler is handling received data
		// while the OnReceiveData callback still operates on the socket and receives data into the second
		// buffer (Client -> mReceiveBuffer[mc], Handler -> mReceiveBuffer[hc]); the socket is read again
		// when the handler takes that buffer
		private byte[][] mReceiveBuffer;
		private LVTcpClientArgs[] mArgs;

		private int mCurrentBuffer;
		private int mc_cw_offset;		// current buffer write offset

		// Prevents LVTcpClient from invoking asynchronous handlers concurrently
		private bool mRcvHdlrReady = true;
		// Data waits in the current buffer for the handler, and no receive is pending
		private bool mRcvWaiting;

		public LVTcpClient(uint bufferSize, ReceiveHandler rh, ErrorHandler eh)
		{
			mReceiveBuffer = new byte[2][];		// Make room for 2 buffers
			mReceiveBuffer[0] = new byte[bufferSize];
			mReceiveBuffer[1] = new byte[bufferSize];

			mArgs     = new LVTcpClientArgs[2];
			mArgs[0]  = new LVTcpClientArgs(mReceiveBuffer[0]);
			mArgs[1]  = new LVTcpClientArgs(mReceiveBuffer[1]);

			mReceiveHandler = rh;
			mErrorHandler   = eh;
		}

		public EndPoint LocalEndPoint
		{
			get { return mSocket.LocalEndPoint; }
		}

		public EndPoint RemoteEndPoint
		{
			get { return mSocket.RemoteEndPoint; }
		}

		public void Connect(string hostIp, int port)
		{
			try
			{
				mSocket        = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				mSocket.SetSocketOption( SocketOptionLevel.Socket, 
										 SocketOptionName.ReceiveTimeout, 3 * 10000);
				IPEndPoint ep  = new IPEndPoint(IPAddress.Parse(hostIp), port);
				mEndPoint      = ep;

				mSocket.Blocking = false;

				AsyncCallback cb = new AsyncCallback(this.OnConnect);
				mSocket.BeginConnect(ep, cb, mSocket);
			}
			catch (SocketException se)
			{
				mErrorHandler(this, se);
			}
		}

		public void Disconnect()
		{
			mSocket.Shutdown(SocketShutdown.Both);
		}

		/// <summary>
		/// Sends an array of bytes to the remote host.
		/// 
		/// The length attribute of "data" is used to specify how many bytes should be sent.
		/// </summary>
		public void Send(byte[] data)
		{
			try
			{
				mSocket.BeginSend(data, 0, data.Length, SocketFlags.None, null, null);
			}
			catch (Exception e)
			{
				mErrorHandler(this, e);
			}
		}

		public void Send(byte[] data, int length)
		{
			try
			{
				mSocket.BeginSend(data, 0, length, SocketFlags.None, null, null);
			}
			catch (Exception e)
			{
				mErrorHandler(this, e);
			}
		}

		protected override void OnReceiveData(IAsyncResult ar)
		{
			bool rcv_hndlr_rdy = false;
			Socket socket = (Socket)ar.AsyncState;

			try
			{
				int bytecount = socket.EndReceive(ar);

				if (bytecount > 0)
				{
					mArgs[mCurrentBuffer].ByteCount += bytecount;

					lock (this)
					{
						if (mRcvHdlrReady)
							rcv_hndlr_rdy = true;
						else
							mRcvWaiting = true;
					}

					if (rcv_hndlr_rdy)
					{
						lock (this)
						{
							mRcvHdlrReady = false;
						}

						mReceiveHandler.BeginInvoke( this, mArgs[SwapBuffers()], 
													 new AsyncCallback(OnEndHandleReceive), 
													 mReceiveHandler);
						bytecount = 0;
					}
					else
						return;		// OnEndHandleReceive hands this buffer on and reads again

					ReceiveCallback(socket, bytecount);
				}
				else
				{
					mErrorHandler(this, new Exception("Socket shutdown, connection must be reset."));
					mSocket.Close();
					if (Disconnected != null)
						Disconnected(this, null);
				}
			}
			catch (Exception ex)
			{
				mSocket.Close();
				mErrorHandler(this, ex);
				if (Disconnected != null)
					Disconnected(this, null);
			}
		}

		private void OnConnect(IAsyncResult ar)
		{
			Socket socket = (Socket)ar.AsyncState;

			try
			{
				socket.EndConnect(ar);

				if (Connected != null)
					Connected(this, null);

				ReceiveCallback(socket, 0);
			}
			catch (Exception e) { socket.Close(); mErrorHandler(this, e); }
		}

		private void OnEndHandleReceive(IAsyncResult ar)
		{
			try { ((ReceiveHandler)ar.AsyncState).EndInvoke(ar); }
			catch (Exception e) { mErrorHandler(this, e); }

			lock (this)
			{
				mRcvHdlrReady = true;
				if (!mRcvWaiting)
					return;
				mRcvWaiting   = false;
				mRcvHdlrReady = false;
			}

			mReceiveHandler.BeginInvoke( this, mArgs[SwapBuffers()], 
										 new AsyncCallback(OnEndHandleReceive), 
										 mReceiveHandler);
			ReceiveCallback(mSocket, 0);
		}

		private void ReceiveCallback(Socket socket, int byteCount)
		{
			try
			{
				mc_cw_offset += byteCount;

				AsyncCallback cb = new AsyncCallback(this.OnReceiveData);
				socket.BeginReceive( mReceiveBuffer[mCurrentBuffer], mc_cw_offset, 
									 mReceiveBuffer[mCurrentBuffer].Length - mc_cw_offset,
									 SocketFlags.None, cb, socket);
			}
			catch (Exception e) { mErrorHandler(this, e); }
		}

		private int SwapBuffers()
		{
			int previous = mCurrentBuffer;
			mCurrentBuffer = Convert.ToInt32(!Convert.ToBoolean(mCurrentBuffer));

			mArgs[mCurrentBuffer].ByteCount = 0;
			mc_cw_offset = 0;
			return previous;
		}
	}
}
