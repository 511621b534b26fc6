/*
 * Example of the core settings: a window with an LVPropertyGrid over an LVCommonSettings subclass
 * (a number with a domain validator, an enum combo). The settings are read from an XML file at
 * start and written to it by Save and on closing. Usage: CoreSettings.exe [settings.xml]
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia;

namespace CoreSettings
{
	/// <summary>
	/// The members are the setting ids 0 and 1, used as keys of the settings indexer.
	/// </summary>
	public enum DemoId { Gain, Output }

	public class DemoSettings : LVCommonSettings
	{
		public static readonly LVSettingCategory Main = new LVSettingCategory("Instrument");

		public DemoSettings()
		{
			// Default 5, refused outside 0 to 10; the converter named by assembly-qualified type
			// name lets the wheel step the value in LVPropertyGrid.
			LVSetting gain = new LVSetting(5f, (int)DemoId.Gain, "Gain", "Instrument", "GainDesc", typeof(float), new[] { Main }, null,
				new IValidater[] { new LVDomainValidater(0f, 10f) }, "RaltaLia.IncFloatTypeConverter, RaltaLia");
			LVSetting output = new LVComboBoxSetting(OnOffEnum.Off, (int)DemoId.Output, "Mode", "Instrument", "ModeDesc", typeof(OnOffEnum), new[] { Main }, null, null);
			gain.Tag = typeof(DemoId);
			output.Tag = typeof(DemoId);
			mSettings.Add(gain);
			mSettings.Add(output);
		}

		public PropertyBag CreateBag()
		{
			PropertyBag bag = new PropertyBag();
			// Each setting gives its PropertySpec as a row, and the settings' own GetValue and
			// SetValue answer the bag's events.
			bag.Properties.Add(this[(int)DemoId.Gain].PropertySpec);
			bag.Properties.Add(this[(int)DemoId.Output].PropertySpec);
			bag.GetValue += GetValue;
			bag.SetValue += SetValue;
			return bag;
		}
	}

	public class MainForm : Form
	{
		private DemoSettings mSettings = new DemoSettings();
		private string mFile;
		private Label mStatus = new Label { Dock = DockStyle.Bottom, Height = 20 };

		public MainForm(string file)
		{
			mFile = file;
			Text = "Core settings";
			ClientSize = new Size(420, 260);
			// Loaded before the grid is built, so the grid first shows the stored values.
			mSettings.Load(new LVXmlSettingsPersistor(mFile));

			LVPropertyGrid grid = new LVPropertyGrid { Dock = DockStyle.Fill, SelectedObject = mSettings.CreateBag() };
			Button save = new Button { Text = "Save", Dock = DockStyle.Bottom };
			save.Click += (s, e) => Save();
			// The grid is added first, so it fills only the space that the bottom-docked button
			// and label leave; the label, added last, sits lowest.
			Controls.Add(grid);
			Controls.Add(save);
			Controls.Add(mStatus);
			mStatus.Text = "Loaded from " + mFile;
		}

		private void Save()
		{
			// A new persistor each time: Save opens the file, replaces this type's element and
			// writes the whole file.
			mSettings.Save(new LVXmlSettingsPersistor(mFile));
			mStatus.Text = "Saved: Gain " + mSettings[(int)DemoId.Gain].Value + ", Output " + mSettings[(int)DemoId.Output].Value;
			Console.WriteLine(mStatus.Text);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Saves on every close request, before the base handlers run.
			Save();
			base.OnFormClosing(e);
		}
	}

	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			// With no argument the name has no path or extension, so the persistor uses
			// CoreSettingsExample.xml in the user's application data folder.
			Application.Run(new MainForm(args.Length > 0 ? args[0] : "CoreSettingsExample"));
		}
	}
}
