/*
 * Checks that a host that reaches an instrument form only through LVAppFormProxy gets each call
 * carried out on the form's UI thread. TestForm records the managed thread id of each overridden
 * call and sets OpcReceived when OPC data arrives. Factory builds the form and its proxy inside
 * UiThread.Run, so both are created on that thread. The last test checks that DelayOpcValidation
 * keeps opcValid false for a while after a local change.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using OpcUtil.GarmeTec;
using RaltaLia.GarmeTec.PrivoTia;
using RaltaLia.Instruments;
using Xunit;

namespace RaltaLia.Tests.PrivoTia
{
	[Collection("WinForms")]
	public class ProxyTests
	{
		private class TestForm : OpcInstrumentModuleForm
		{
			public int TableThread;
			public int OpcThread;
			public IDataInstrument OpcData;
			public readonly ManualResetEvent OpcReceived = new ManualResetEvent(false);
			public bool Valid { get { return opcValid; } }

			public override void GetTableSetting(ref string instrument, ref string instrumentName, ref ArrayList setting)
			{
				TableThread = Thread.CurrentThread.ManagedThreadId;
				instrument = "Metering";
				instrumentName = instrumentName + " 1";
				setting = new ArrayList { "E1 range: High" };
			}

			public override void UpdateFromOpc(IDataInstrument data)
			{
				OpcThread = Thread.CurrentThread.ManagedThreadId;
				OpcData = data;
				OpcReceived.Set();
			}
		}

		private class Factory : LVAppFactory
		{
			private readonly UiThread ui;
			public TestForm Form;

			public Factory(UiThread ui)
			{
				this.ui = ui;
			}

			public override object CreateInstance(Type interfaceType, object[] args)
			{
				return ui.Run(() =>
				{
					Form = new TestForm();
					// Reading Handle creates the window handle on the UI thread before the proxy
					// wraps the form. The form is then bound to that thread for the marshalled
					// calls that follow.
					IntPtr handle = Form.Handle;
					return new LVAppFormProxy(Form);
				});
			}
		}

		[Fact]
		public void HostDrivesTheFormThroughItsProxyOnTheUiThread()
		{
			using (UiThread ui = new UiThread())
			{
				Factory factory = new Factory(ui);
				object proxy = factory.CreateInstance(typeof(IWindowsFormProxy), null);

				((IWindowsFormProxy)proxy).Show();
				Assert.True(ui.Run(() => factory.Form.Visible));

				string instrument = "", name = "Meter";
				ArrayList setting = null;
				((IDataInstrumentProxy)proxy).GetTableSetting(ref instrument, ref name, ref setting);
				Assert.Equal("Metering", instrument);
				Assert.Equal("Meter 1", name);
				Assert.Equal("E1 range: High", setting[0]);
				Assert.Equal(ui.ThreadId, factory.Form.TableThread);

				DataInstMetering data = new DataInstMetering();
				data.Meters[0].Value = 230.0;
				((IEmsOpcProxy)proxy).UpdateFromOpc(data);
				// The form sets the event itself, so the test waits up to five seconds for it
				// rather than reading OpcData as soon as the proxy call returns.
				Assert.True(factory.Form.OpcReceived.WaitOne(5000));
				Assert.Same(data, factory.Form.OpcData);
				Assert.Equal(230.0, ((DataInstMetering)factory.Form.OpcData).Meters[0].Value);
				Assert.Equal(ui.ThreadId, factory.Form.OpcThread);
			}
		}

		[Fact]
		public void OpcEchoesAreIgnoredForThreeSecondsAfterALocalChange()
		{
			using (UiThread ui = new UiThread())
			{
				TestForm form = ui.Run(() => new TestForm());
				form.DelayOpcValidation();
				Assert.False(form.Valid);
				// At 2.5 s the echo window must still be closed. The polling loop then gives up to
				// 5 s more for opcValid to turn true, so the three-second mark falls between the
				// two checks.
				Thread.Sleep(2500);
				Assert.False(form.Valid);
				Stopwatch watch = Stopwatch.StartNew();
				while (!form.Valid && watch.ElapsedMilliseconds < 5000)
					Thread.Sleep(50);
				Assert.True(form.Valid);
			}
		}
	}
}
