/*
 * Declares the user32 SetWindowPos call, which moves, sizes or reorders a window given its handle.
 */
using System.Runtime.InteropServices;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Windows API calls.
	/// </summary>
	public class Win32
	{
		[DllImport("user32.dll")]
		public static extern bool SetWindowPos(uint hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int flags);
	}
}
