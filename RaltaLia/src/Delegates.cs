/*
 * Declares the handler signatures for file events, property-spec events and the TCP networking
 * objects, keeping the first two in sender-plus-args form while the network ones pass sockets, tcp
 * objects and exceptions directly.
 */
using System;
using System.Windows.Forms;

namespace RaltaLia
{
	/***********************************************************************************
	 * File Operation Delegates															*
	 ***********************************************************************************/
	public delegate void FileEventHandler(object sender, FileEventArgs e);


	/***********************************************************************************
	 * RaltaLia Task Result Delegates													*
	 ***********************************************************************************/
	public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);


	/***********************************************************************************
	 * Tcp / IP Server, Client Object Delegates											*
	 ***********************************************************************************/
	namespace Net
	{
		/// <summary>
		/// Hands over the connecting client's raw Socket with no sender argument, unlike the
		/// sender-plus-args delegates above.
		/// </summary>
		public delegate void ConnectionRequestHandler(System.Net.Sockets.Socket client);
		/// <summary>
		/// Pairs the failing tcp object with the exception, so one handler can serve several
		/// objects.
		/// </summary>
		public delegate void ErrorHandler(LVTcpBase tcpObject, Exception e);
		/// <summary>
		/// Pairs the receiving tcp object with LVTcpClientArgs.
		/// </summary>
		public delegate void ReceiveHandler(LVTcpBase tcpObject, LVTcpClientArgs e);
	}
}
