// OPC link example: the host program (OBRORA) and the SCADA program in one process, on the OPC server stand-in.
using System;
using Advosol.EasyUA;
using OpcUtil.GarmeTec;
using RaltaLia.Instruments;

namespace OpcLink
{
	/// <summary>
	/// Runs the host side and the SCADA side against one in-process OPC UA server. It pushes two
	/// rounds of host data, writes one value from the SCADA side, and prints what each side reads
	/// after every step. The value-change handlers add console lines between those explicit reads,
	/// showing which changes reach the SCADA side.
	/// </summary>
	class Program
	{
		static void Main()
		{
			// The server registers itself under this URL for the using block and is unregistered
			// on dispose; a second server at the same URL, compared case-insensitively, throws.
			using (new UaServer(string.Format("opc.tcp://{0}:62842/Advosol/uaPLUS", Environment.MachineName)))
			{
				OpcServerObrora obrora = new OpcServerObrora();
				obrora.StartOpcThread();
				OpcServerScada scada = new OpcServerScada(Environment.MachineName);
				scada.StartOpcThread();
				Console.WriteLine(">> connected: host {0}, SCADA {1}", obrora.IsOpcServerConnected(), scada.IsOpcServerConnected());

				DataInstStatcom seen = scada.OpcApp.Statcom;
				seen.DcBusVoltageMeter.ValueChanged += (s, e) => Console.WriteLine(">> SCADA event: DC bus meter = " + seen.DcBusVoltageMeter.FormattedValue);
				seen.AcBusLineVoltageKnob.ValueChanged += (s, e) => Console.WriteLine(">> SCADA event: AC bus knob = " + seen.AcBusLineVoltageKnob.FormattedValue);

				DataInstStatcom host = new DataInstStatcom();
				host.AcBusLineVoltageKnob.Value = 120;
				host.AcBusLineVoltageKnob.Units = "V";
				host.AcBusLineVoltageKnob.Max = 240;
				host.DcBusVoltageMeter.Value = 305.2;
				host.DcBusVoltageMeter.Units = "V";
				host.StartStopToggle.Value = true;
				Console.WriteLine(">> host pushes initial data");
				obrora.NotifyOpcServerFromOBRORA(new OpcServerEventArgs(host, true));
				Print("SCADA reads", seen);

				host.AcBusLineVoltageKnob.Value = 130;
				host.DcBusVoltageMeter.Value = 310.7;
				Console.WriteLine(">> host pushes values (knob 130, meter 310.7)");
				obrora.NotifyOpcServerFromOBRORA(new OpcServerEventArgs(host, false));
				Print("SCADA reads", seen);

				Console.WriteLine(">> SCADA writes the AC bus knob: 208");
				// The write goes through the SCADA side's object; the snapshot below shows what
				// the host side holds afterwards.
				seen.AcBusLineVoltageKnob.Value = 208;
				Print("host snapshot", (DataInstStatcom)obrora.OpcApp.Statcom.ConvertOpcToData());

				// Both threads stop inside the using block, while the server is still registered
				// under its URL.
				scada.StopOpcThread();
				obrora.StopOpcThread();
			}
		}

		static void Print(string what, DataInstStatcom statcom)
		{
			Console.WriteLine(">> {0}: AC bus knob {1} {2} (max {3}), DC bus meter {4} {5}, started {6}", what,
				statcom.AcBusLineVoltageKnob.FormattedValue, statcom.AcBusLineVoltageKnob.Units, statcom.AcBusLineVoltageKnob.Max,
				statcom.DcBusVoltageMeter.FormattedValue, statcom.DcBusVoltageMeter.Units, statcom.StartStopToggle.Value);
		}
	}
}
