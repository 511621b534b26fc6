using System;
using System.Threading;
using System.Windows.Forms;

namespace RaltaLia.Tests.PrivoTia
{
	/// <summary>
	/// A UI thread with a message loop, as the host gives the instrument forms.
	/// </summary>
	internal sealed class UiThread : IDisposable
	{
		public readonly Control Control;
		public int ThreadId;
		private readonly Thread thread;
		private readonly ManualResetEvent stop = new ManualResetEvent(false);

		public UiThread()
		{
			Control created = null;
			ManualResetEvent ready = new ManualResetEvent(false);
			thread = new Thread(() =>
			{
				created = new Control();
				IntPtr handle = created.Handle;
				ThreadId = Thread.CurrentThread.ManagedThreadId;
				ready.Set();
				// Mono's Application.ExitThread ends only the first UI thread of a process, and a UI thread
				// left running reads the X events of the next test's windows: this loop ends on Dispose.
				while (!stop.WaitOne(10))
				{
					Application.DoEvents();
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			ready.WaitOne();
			Control = created;
		}

		public T Run<T>(Func<T> f)
		{
			return (T)Control.Invoke(f);
		}

		public void Dispose()
		{
			stop.Set();
			thread.Join(5000);
		}
	}
}
