/*
 * Runs a host-side and a SCADA-side OPC connection in one process against a UaServer at the
 * machine name, shared by all tests of the class through an xUnit class fixture. The host pushes
 * instrument data with NotifyOpcServerFromOBRORA, and the tests read what the SCADA side's OpcApp
 * then holds; SCADA writes travel back to the host. Because the fixture is shared, values set by
 * one test stay visible to later tests. The last two tests check the CopyAllTo and CopyValues
 * rules of DataInst types against a plain DataApp, with no server involved.
 */
using System;
using Advosol.EasyUA;
using OpcUtil.GarmeTec;
using RaltaLia.GarmeTec.PrivoTia;
using RaltaLia.Instruments;
using Xunit;

namespace RaltaLia.Tests.Opc
{
	// The host (OBRORA) and SCADA connections of one process, both on the stand-in server at this machine's address.
	public class OpcLinkFixture : IDisposable
	{
		/// <summary>
		/// A field initializer, so the server exists before the constructor starts either OPC
		/// thread.
		/// </summary>
		public readonly UaServer Server =
			new UaServer(string.Format("opc.tcp://{0}:62842/Advosol/uaPLUS", Environment.MachineName));
		public readonly OpcServerObrora Obrora = new OpcServerObrora();
		public readonly OpcServerScada Scada = new OpcServerScada(Environment.MachineName);

		public OpcLinkFixture()
		{
			Obrora.StartOpcThread();
			Scada.StartOpcThread();
		}

		public void Dispose()
		{
			Obrora.StopOpcThread();
			Scada.StopOpcThread();
			Server.Dispose();
		}
	}

	// Connection, host pushes, SCADA events and writes, snapshots, and the copy rules of instrument data.
	public class OpcLinkTests : IClassFixture<OpcLinkFixture>
	{
		readonly OpcServerObrora obrora;
		readonly OpcServerScada scada;

		public OpcLinkTests(OpcLinkFixture link)
		{
			obrora = link.Obrora;
			scada = link.Scada;
		}

		class UnreachableScada : OpcServerScada
		{
			public UnreachableScada() : base("no-such-host") { }
			/// <summary>
			/// Exposes Connect so its result can be checked without starting the OPC thread.
			/// </summary>
			public bool TryConnect() { return Connect(); }
		}

		static DataInstSvc HostSvc(double knob, double meter)
		{
			DataInstSvc svc = new DataInstSvc();
			svc.FiringAngleKnob.Value = knob;
			svc.FiringAngleKnob.Units = "deg";
			svc.FiringAngleKnob.Max = 180;
			svc.FiringAngleMeter.Value = meter;
			svc.Tsc1Led.Value = true;
			svc.StartStopSwitch.Value = true;
			svc.Tsc1Button.Value = true;
			return svc;
		}

		[Fact]
		public void ConnectionBuildsEveryInstrumentAndStops()
		{
			// A separate instance, so stopping it leaves the shared fixture's connection running.
			OpcServerScada other = new OpcServerScada(Environment.MachineName);
			other.StartOpcThread();
			Assert.True(other.IsOpcServerConnected());
			// The connected app must have built 19 instruments.
			Assert.Equal(19, other.OpcApp.InstrumentList.Count);
			Assert.IsType<OpcInstSynchroscope>(other.OpcApp.Synchroscope);
			other.StopOpcThread();
			Assert.False(other.IsOpcServerConnected());
		}

		[Fact]
		public void ConnectFailsWithNoServerAtTheAddress()
		{
			UnreachableScada unreachable = new UnreachableScada();
			Assert.False(unreachable.TryConnect());
			Assert.False(unreachable.IsOpcServerConnected());
			Assert.Null(unreachable.OpcApp);
		}

		[Fact]
		public void HostPushesAllThenValuesStatusAndKey()
		{
			DataInstSvc host = HostSvc(90, 45);
			obrora.NotifyOpcServerFromOBRORA(new OpcServerEventArgs(host, true));
			host.FiringAngleKnob.Value = 100;
			host.FiringAngleMeter.Value = 50;
			// The first push, with true, copies every item. This push, with false, copies only
			// values under the CopyValues rules, so the knob keeps 90 while the meter takes 50.
			obrora.NotifyOpcServerFromOBRORA(new OpcServerEventArgs(host, false));
			obrora.SetObroraConnectedToOpc(true);
			obrora.SetProductKey("KEY-42");

			DataInstSvc seen = scada.OpcApp.Svc;
			Assert.Equal(new object[] { 90.0, "deg", 180.0, 50.0 }, new object[] {
				seen.FiringAngleKnob.Value, seen.FiringAngleKnob.Units, seen.FiringAngleKnob.Max, seen.FiringAngleMeter.Value });
			Assert.True(Convert.ToBoolean(seen.Tsc1Led.Value));
			Assert.True(scada.OpcApp.ObroraConnectedToOpc.Value);
			Assert.Equal("KEY-42", scada.OpcApp.ProductKey.Value);

			DataInstDynamometer dynamometer = new DataInstDynamometer();
			dynamometer.VaneSpeedSlider.Min = 5;
			// A true push of another instrument type also carries non-value members, here the
			// slider's Min of 5.
			obrora.NotifyOpcServerFromOBRORA(new OpcServerEventArgs(dynamometer, true));
			Assert.Equal(5.0, scada.OpcApp.Dynamometer.VaneSpeedSlider.Min);
		}

		class FailingInst : IDataInstrument
		{
			public void CopyAllTo(IDataApp app) { }
			public void CopyValues(IDataApp app) { throw new InvalidOperationException(); }
			public void Disconnect() { }
		}

		[Fact]
		public void AFailedValueUpdateDoesNotStopLaterOnes()
		{
			// The instrument's CopyValues throws and the exception reaches the caller; the next
			// push must still get through.
			Assert.Throws<InvalidOperationException>(() => obrora.NotifyOpcServerFromOBRORA(new OpcServerEventArgs(new FailingInst(), false)));
			DataInstStatcom host = new DataInstStatcom();
			host.DcBusVoltageMeter.Value = 120;
			obrora.NotifyOpcServerFromOBRORA(new OpcServerEventArgs(host, false));
			Assert.Equal(120, scada.OpcApp.Statcom.DcBusVoltageMeter.Value);
		}

		[Fact]
		public void ScadaGetsChangeEventsAndItsWritesReachTheHost()
		{
			DataInstStatcom host = new DataInstStatcom();
			host.DcBusVoltageMeter.Value = 310;
			int changes = 0;
			scada.OpcApp.Statcom.DcBusVoltageMeter.ValueChanged += (s, e) => changes++;
			obrora.NotifyOpcServerFromOBRORA(new OpcServerEventArgs(host, false));
			// ValueChanged fires once for the single pushed meter value.
			Assert.Equal(1, changes);
			Assert.Equal(310, scada.OpcApp.Statcom.DcBusVoltageMeter.Value);

			scada.OpcApp.Statcom.AcBusLineVoltageKnob.Value = 208;
			// A write on the SCADA side reaches the host's view of the same knob.
			Assert.Equal(208, obrora.OpcApp.Statcom.AcBusLineVoltageKnob.Value);
		}

		[Fact]
		public void OpcInstrumentConvertsToADetachedDataSnapshot()
		{
			scada.OpcApp.AnalogOutput2.Command.Value = 2.5;
			IDataInstrument snapshot = obrora.OpcApp.AnalogOutput2.ConvertOpcToData();
			// The snapshot was taken from the host side after SCADA wrote 2.5; this later write of
			// 7 must not change it, showing the snapshot is detached from the live items.
			scada.OpcApp.AnalogOutput2.Command.Value = 7;

			DataInstAnalogOutput data = Assert.IsType<DataInstAnalogOutput>(snapshot);
			Assert.Equal(AoIndex.AO2, data.IndexAO);
			Assert.Equal(2.5, data.Command.Value);
			Assert.Equal(typeof(IEmsOpcAnalogOutputProxy), data.GetProxyType());
		}

		[Fact]
		public void InitialDataCopiesEveryItemToItsInstrument()
		{
			DataApp app = new DataApp();
			HostSvc(90, 45).CopyAllTo(app);
			DataInstAnalogOutput ao2 = new DataInstAnalogOutput(AoIndex.AO2);
			ao2.Command.Value = 3;
			// An analog output's CopyAllTo fills only the AO2 slot its index names, so AO1 stays
			// 0.
			ao2.CopyAllTo(app);

			Assert.Equal(new object[] { 90.0, "deg", 180.0, 45.0, true, true, true }, new object[] {
				app.Svc.FiringAngleKnob.Value, app.Svc.FiringAngleKnob.Units, app.Svc.FiringAngleKnob.Max,
				app.Svc.FiringAngleMeter.Value, app.Svc.Tsc1Led.Value, app.Svc.StartStopSwitch.Value, app.Svc.Tsc1Button.Value });
			Assert.Equal(new[] { 0.0, 3.0 }, new[] { app.AnalogOutput1.Command.Value, app.AnalogOutput2.Command.Value });
		}

		[Fact]
		public void LaterDataCopiesOnlyMetersLedsAndGaugesUnlessExternControl()
		{
			DataApp app = new DataApp();
			DataInstSvc host = HostSvc(90, 45);
			// Without ExternControl, CopyValues copies the meter and the LED but leaves the knob,
			// the switch and the button at their defaults.
			host.CopyValues(app);
			Assert.Equal(new object[] { 0.0, 45.0, true, false, false }, new object[] {
				app.Svc.FiringAngleKnob.Value, app.Svc.FiringAngleMeter.Value, app.Svc.Tsc1Led.Value,
				app.Svc.StartStopSwitch.Value, app.Svc.Tsc1Button.Value });

			host.ExternControl = true;
			// With ExternControl the knob's value is copied too, though not its units; the switch
			// and the button still stay false.
			host.CopyValues(app);
			Assert.Equal(new object[] { 90.0, "", true, false }, new object[] {
				app.Svc.FiringAngleKnob.Value, app.Svc.FiringAngleKnob.Units, app.Svc.StartStopSwitch.Value,
				app.Svc.Tsc1Button.Value });
		}
	}
}
