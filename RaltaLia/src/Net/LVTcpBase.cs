using System;
using System.Net.Sockets;

namespace RaltaLia.Net
{
	/// <summary>
	/// What the TCP client and server share: the socket and the handlers of received data and
	/// errors.
	/// </summary>
	public abstract class LVTcpBase
	{
		protected Socket mSocket;
		protected ReceiveHandler mReceiveHandler;
		protected ErrorHandler mErrorHandler;

		protected abstract void OnReceiveData(IAsyncResult ar);
	}
}
