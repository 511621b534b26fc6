/*
 * Pairs a receive buffer with how many of its leading bytes hold received data, and is passed to
 * receive handlers as the event arguments.
 */
using System;

namespace RaltaLia.Net
{
	public class LVTcpClientArgs : EventArgs
	{
		private byte []		mClientDataBuffer;
		private int			mBytesReceivedCount;

		public LVTcpClientArgs(byte[] dataBuffer)
		{
			mClientDataBuffer   = dataBuffer;
			mBytesReceivedCount = 0;
		}

		public int ByteCount
		{
			get { return mBytesReceivedCount; }
			set { mBytesReceivedCount = value; }
		}

		public byte[] DataBuffer
		{
			get { return mClientDataBuffer; }
		}
	}
}
