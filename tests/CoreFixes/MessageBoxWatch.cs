using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaltaLia.Tests.CoreFixes
{
	// Runs code that may show modal message boxes on this thread, notes each box's caption and
	// closes it.
	static class MessageBoxWatch
	{
		public static string[] Run(Action action)
		{
			List<string> captions = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (f.GetType().DeclaringType != typeof(MessageBox) || f.InvokeRequired)
						continue;
					captions.Add(f.Text);
					f.Close();
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Dispose(); }
			return captions.ToArray();
		}
	}
}
