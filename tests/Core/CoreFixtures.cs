/*
 * Shared fixtures for the Core tests. DemoSettings builds Gain (float, 0 to 10, default 5), Count
 * (int, 0 to 10, default 3) and Mode (on/off combo, default Off), and exposes them as a
 * PropertyBag wired to its own GetValue and SetValue handlers. Every test class in the Core
 * collection runs without parallelism. Dialogs.CloseErrorBoxes runs an action while a timer closes
 * the dialogs it opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RaltaLia.Tests.Core
{
	public enum DemoId { Gain, Count, Mode }

	/// <summary>Settings as a host writes them: a float and an int with domain validators and wheel converters, an enum combo.</summary>
	public class DemoSettings : LVCommonSettings
	{
		public static readonly LVSettingCategory Main = new LVSettingCategory("Main");
		public bool NotFound;

		public DemoSettings()
		{
			Add(new LVSetting(5f, (int)DemoId.Gain, "Gain", "Main", "Gain", typeof(float), new[] { Main }, null,
				new IValidater[] { new LVDomainValidater(0f, 10f) }, "RaltaLia.IncFloatTypeConverter, RaltaLia"));
			Add(new LVSetting(3, (int)DemoId.Count, "Count", "Main", "Count", typeof(int), new[] { Main }, null,
				new IValidater[] { new LVDomainValidater(0, 10) }, "RaltaLia.IncIntTypeConverter, RaltaLia"));
			Add(new LVComboBoxSetting(OnOffEnum.Off, (int)DemoId.Mode, "Mode", "Main", "Mode", typeof(OnOffEnum), new[] { Main }, null, null));
		}

		private void Add(LVSetting s)
		{
			// Each setting is tagged with the DemoId enum type before it is stored.
			s.Tag = typeof(DemoId);
			mSettings.Add(s);
		}

		public LVSettings All { get { return mSettings; } }

		public PropertyBag Bag()
		{
			PropertyBag bag = new PropertyBag();
			// Rows are added in DemoId order, so Gain, Count and Mode sit at indices 0, 1 and 2;
			// GridTests expects Count at index 1.
			foreach (DemoId id in Enum.GetValues(typeof(DemoId)))
				bag.Properties.Add(this[(int)id].PropertySpec);
			bag.GetValue += GetValue;
			bag.SetValue += SetValue;
			return bag;
		}

		/// <summary>
		/// Records the hook call so tests can check that loading found no file.
		/// </summary>
		public override void SettingFileNotFound() { NotFound = true; }
	}

	[CollectionDefinition("Core", DisableParallelization = true)]
	public class CoreCollection { }

	public static class Dialogs
	{
		/// <summary>Runs action on this thread and closes each error box (pressing OK) and message box it
		/// opens, returning the error boxes' messages and the message boxes' captions.</summary>
		public static List<string> CloseErrorBoxes(Action action)
		{
			var messages = new List<string>();
			// Snapshot of the forms already open, so that only forms opened by the action are
			// closed.
			var before = Application.OpenForms.Cast<Form>().ToList();
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				// The timer ticks on this thread while a modal box pumps messages. Only visible
				// forms that belong to this thread and are new are handled.
				foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired && !before.Contains(f)).ToList())
				{
					if (f is LVErrorMessageBox box)
					{
						messages.Add(box.Message);
						// An error box is closed by clicking its first button. A message box is
						// recognized as a form type nested in MessageBox and closed directly.
						box.Controls.OfType<Button>().First().PerformClick();
					}
					else if (f.GetType().DeclaringType == typeof(MessageBox))
					{
						messages.Add(f.Text);
						f.Close();
					}
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return messages;
		}
	}
}
