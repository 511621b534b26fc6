// Example: a host's use of the battery module client BatteryComm. It finds the module by its
// names (liionbattery.local, then liionbatteryusb.local), hands BatteryComm that address, reads the
// values, settings and config, and sends a cell-control change, all on a WinForms UI thread.
// Usage: BatteryClient.exe PORT   (the module, or stubs/BatteryModule, listening on that port)
using RaltaLia.GarmeTec.PrivoTia;
using System;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BatteryClient
{
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			string ip = BatteryComm.GetBaseAddressIP();
			// An empty string means neither module name resolved to an address.
			if (ip == "")
			{
				Console.WriteLine("No battery module found: liionbattery.local and liionbatteryusb.local do not resolve.");
				return 1;
			}
			// The port is the first argument, or 80 without one; a non-numeric argument makes
			// int.Parse throw.
			int port = args.Length > 0 ? int.Parse(args[0]) : 80;
			// The WinForms context is installed before Run starts, so each await in Run and the
			// continuation below resume on this thread, inside the message loop of
			// Application.Run.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			ApplicationContext ui = new ApplicationContext();
			// Stays 1 unless Run completes with true.
			int exitCode = 1;
			Run(ip, port).ContinueWith(t =>
			{
				// Only the first inner exception of a failed Run is printed.
				if (t.IsFaulted) Console.WriteLine(t.Exception.InnerException.Message);
				else exitCode = t.Result ? 0 : 1;
				// Ends the message loop, so Application.Run returns and exitCode is read.
				ui.ExitThread();
			}, TaskScheduler.FromCurrentSynchronizationContext());
			Application.Run(ui);
			return exitCode;
		}

		private static async Task<bool> Run(string ip, int port)
		{
			BatteryComm comm = new BatteryComm();
			comm.MasterModuleBatteryClient = new HttpClient { BaseAddress = new Uri(string.Format("http://{0}:{1}/", ip, port)) };
			Console.WriteLine("Module at {0}:{1}", ip, port);

			// ReadBatteryValues does not wait for the answer; DataReady is polled instead.
			comm.ReadBatteryValues();
			if (!await Until(() => comm.DataReady)) return Fail("values");
			PrintValues(comm);

			bool settingsReady = false;
			// The handler is attached before ReadSettings, so the event cannot be raised before
			// the flag is there to catch it.
			comm.SettingsReadyEvent += (s, e) => settingsReady = true;
			comm.ReadSettings();
			if (!await Until(() => settingsReady)) return Fail("settings");
			Console.WriteLine("Settings: charge {0} V {1} A, cut-off {2} V {3} A, capacity {4} Ah, battery type {5}",
				comm.CellVoltage, comm.CellCurrent, comm.CutOffVoltage, comm.CutOffCurrent, comm.CellRatedCapacity, comm.BatteryType);

			comm.ReadConfig();
			if (!await Until(() => comm.ConfigReady)) return Fail("config");
			Console.WriteLine("Config: serial {0}, board {1}, software {2}", comm.SerialNumber, comm.BoardVersion, comm.SoftVersion);

			Console.WriteLine("Sending: cell 3 Discharge, cell 5 Off, temperature limits 40/55 C");
			// Cell indexes start at 0: index 2 is cell 3 and index 4 is cell 5, as printed above.
			comm.SetCellControl(2, BraviBexBatteryModule.CellControlEnum.Discharge);
			comm.SetCellControl(4, BraviBexBatteryModule.CellControlEnum.Off);
			comm.TempLimitCharge = 40;
			comm.TempLimitDischarge = 55;
			comm.SendState();
			// Waits half a second after SendState before reading the values back.
			await Task.Delay(500);
			comm.ReadBatteryValues();
			if (!await Until(() => comm.DataReady)) return Fail("values");
			PrintValues(comm);
			return comm.Connected;
		}

		private static void PrintValues(BatteryComm comm)
		{
			// InvariantCulture keeps a point as the decimal separator whatever the system culture.
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
				"Connected {0}: pack {1:0.000} V {2:0.000} A, SOC {3:0.0} %, max temperature {4:0.0} C, ICs {5}, {6}",
				comm.Connected, comm.Voltage, comm.Current, comm.Soc, comm.Temperature, comm.NbIcs,
				comm.Charging ? "charging" : comm.Discharging ? "discharging" : comm.Balancing ? "balancing" : comm.Standby ? "standby" : "other state"));
			for (int ic = 0; ic < comm.NbIcs; ic++)
			{
				// VoltValue and BalanceValue hold one entry per IC, and each entry's cell values
				// are joined with spaces.
				Console.WriteLine("  IC {0} cells V: {1}", ic + 1, string.Join(" ", comm.VoltValue[ic]));
				Console.WriteLine("  IC {0} balancing: {1}", ic + 1, string.Join(" ", comm.BalanceValue[ic]));
			}
		}

		private static async Task<bool> Until(Func<bool> done)
		{
			// Checks up to 100 times, 50 ms apart, which is about 5 seconds; the last check after
			// the loop also counts a condition met during the final delay.
			for (int i = 0; i < 100 && !done(); i++)
			{
				await Task.Delay(50);
			}
			return done();
		}

		private static bool Fail(string what)
		{
			// It always returns false, so callers can return its result directly.
			Console.WriteLine("No answer for the " + what + ".");
			return false;
		}
	}
}
