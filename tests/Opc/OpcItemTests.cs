/*
 * Runs OpcUtil items against a UaServer with two client sessions, host and scada, each on the same
 * URL with one subscription. An item built on one session sees writes made through the other once
 * that session's subscriptions have had ApplyChanges called, which Apply does. The plain DataItem
 * types are checked for their copy rules and value formatting, and OpcSettings for where its
 * settings file lies. xUnit builds a new instance for each test, so every test gets its own server
 * and sessions, which Dispose closes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Advosol.EasyUA;
using OpcUtil;
using Xunit;

namespace RaltaLia.Tests.Opc
{
	// The OpcUtil items against the OPC server stand-in, the plain items, the settings path.
	public class OpcItemTests : IDisposable
	{
		const string Url = "opc.tcp://opcitems:62842/Advosol/uaPLUS";
		const string Knob = "ns=2;s=Statcom_AcBusLineVoltage_Knob_";
		readonly UaServer server = new UaServer(Url);
		/// <summary>
		/// Field initializers run in textual order, so the server exists before either session
		/// connects.
		/// </summary>
		readonly Session host = Open(), scada = Open();

		static Session Open()
		{
			Session session = new UaClient().CreateSession(Url, false, Url);
			session.Connect(null);
			session.AddSubscription("Subscription", 500);
			return session;
		}

		static void Apply(Session session)
		{
			foreach (SessionSubscription s in session.Subscriptions)
				s.subscription.ApplyChanges();
		}

		public void Dispose()
		{
			host.Close();
			scada.Close();
			server.Dispose();
		}

		OpcItemKnob NewKnob(Session session)
		{
			// The four node ids share the Knob prefix and differ only in their suffix.
			return new OpcItemKnob(session, Knob + "Value", Knob + "Units", Knob + "Min", Knob + "Max");
		}

		[Fact]
		public void KnobReadsOnceThenFollowsTheOtherSessionsWrites()
		{
			OpcItemKnob hostKnob = NewKnob(host);
			// The host writes before the scada knob exists, so the scada knob's values come from
			// its first read, not from a change notification.
			hostKnob.Value = 12.5;
			hostKnob.Units = "kV";
			OpcItemKnob scadaKnob = NewKnob(scada);
			Apply(scada);
			Assert.Equal(12.5, scadaKnob.Value);
			Assert.Equal("kV", scadaKnob.Units);

			int changes = 0;
			scadaKnob.ValueChanged += (s, e) => changes++;
			hostKnob.Value = 20;
			hostKnob.Max = 250;
			// Only the Value write counts as a change; the Max write updates Max without raising
			// ValueChanged.
			Assert.Equal(1, changes);
			Assert.Equal(20, scadaKnob.Value);
			Assert.Equal(250, scadaKnob.Max);
		}

		[Fact]
		public void ButtonPulsesBackToFalse()
		{
			OpcItemButton button = new OpcItemButton(scada, "ns=2;s=Svc_Tsc1_Button");
			Apply(scada);
			List<bool> seen = new List<bool>();
			button.ValueChanged += (s, e) => seen.Add(button.Value);

			button.Value = true;
			Assert.True(button.Value);
			// Waits up to eight seconds, 80 steps of 100 ms, for the button to drop back to false
			// by itself.
			for (int i = 0; i < 80 && button.Value; i++)
				Thread.Sleep(100);
			// Exactly one rise and one fall must be reported.
			Assert.Equal(new[] { true, false }, seen);
		}

		[Fact]
		public void WriteOfAValueTheNodeCannotHoldLeavesTheNode()
		{
			OpcItemLed led = new OpcItemLed(host, "ns=2;s=Svc_Tsc1_Led");
			new DataItemLed().CopyAllTo(led); // a LED never set holds a bare object
			// The node must still read false after the write it could not hold.
			Assert.Equal(false, host.ReadValue("ns=2;s=Svc_Tsc1_Led").Value);
		}

		[Fact]
		public void PlainItemsCopyAllOrOnlyTheValue()
		{
			DataItemKnob source = new DataItemKnob { Value = 3, Units = "A", Min = -5, Max = 5 };
			DataItemKnob all = new DataItemKnob(), value = new DataItemKnob();
			source.CopyAllTo(all);
			source.CopyValueTo(value);
			Assert.Equal(new object[] { 3.0, "A", -5.0, 5.0 }, new object[] { all.Value, all.Units, all.Min, all.Max });
			// CopyValueTo moves only Value; Units, Min and Max stay at their defaults of empty and
			// zero.
			Assert.Equal(new object[] { 3.0, "", 0.0, 0.0 }, new object[] { value.Value, value.Units, value.Min, value.Max });

			DataItemButton pressed = new DataItemButton { Value = true }, target = new DataItemButton();
			pressed.CopyValueTo(target);
			// A button's value is not carried by CopyValueTo, so the target stays false.
			Assert.False(target.Value);
		}

		[Fact]
		public void FormattedValueDecimalsFollowTheRange()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// The invariant culture fixes the decimal point so the strings compare the same on any
			// machine; the finally block restores the old culture.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				Assert.Equal("12", new DataItemKnob { Value = 12.4, Max = 1500 }.FormattedValue);
				Assert.Equal("12.40", new DataItemKnob { Value = 12.4, Min = -50 }.FormattedValue);
				Assert.Equal("1235", new DataItemMeter { Value = 1234.6 }.FormattedValue);
				Assert.Equal("123.5", new DataItemMeter { Value = 123.46 }.FormattedValue);
				Assert.Equal("0.500", new DataItemMeter { Value = 0.5 }.FormattedValue);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void SettingsFileLiesInTheCompanyAndSoftwareFolders()
		{
			string path = OpcSettings.GetSettingsFilePath();
			// Splits on the backslash, so the assertions assume Windows paths.
			string folder = path.Substring(0, path.LastIndexOf('\\'));
			Assert.EndsWith("\\Zallevia Didactic\\Electric Power Substation SCADA Application\\Settings.xml", path);
			Assert.True(Directory.Exists(folder));
			// Removes the software folder and then its parent, each only when empty, so no empty
			// folders remain and no folder holding entries is deleted.
			foreach (string made in new[] { folder, folder.Substring(0, folder.LastIndexOf('\\')) })
				if (Directory.GetFileSystemEntries(made).Length == 0)
					Directory.Delete(made);
		}
	}
}
