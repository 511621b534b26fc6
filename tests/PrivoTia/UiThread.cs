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
				Application.Run();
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
			Control.BeginInvoke(new Action(Application.ExitThread));
			thread.Join(5000);
		}
	}
}
