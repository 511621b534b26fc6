using System;

namespace RaltaLia
{
	/// <summary>
	/// Thrown by a validater when a value is refused; the message says why.
	/// </summary>
	public class LVValidaterException : Exception
	{
		public LVValidaterException(string message) : base(message)
		{
		}
	}
}
