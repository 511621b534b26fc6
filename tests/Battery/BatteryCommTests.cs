/*
 * Tests BatteryComm against a BatteryModuleServer started on a free loopback port. The comm object
 * is pointed at the module through its HttpClient, reads are awaited by polling DataReady, and the
 * values are compared with what the module serves. Each async body runs on its own STA thread,
 * which owns a Control and pumps WinForms messages so that the continuations of BatteryComm's
 * awaits run there. The third test rewrites /etc/hosts so that only the USB name resolves, to
 * loopback, and then restores the file.
 */
using BatteryModule;
using RaltaLia.GarmeTec.PrivoTia;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace RaltaLia.Tests.Battery
{
	[Collection("WinForms")]
	public class BatteryCommTests
	{
		[Fact]
		public void ReadsWhatTheModuleServesAndSendsTheCellControl()
		{
			// The module serves 3 ICs, which NbIcs must report after the read.
			BatteryModuleServer module = StartModule(3, out string address);
			try
			{
				RunOnUiThread(async () =>
				{
					BatteryComm comm = new BatteryComm();
					comm.MasterModuleBatteryClient = new HttpClient { BaseAddress = new Uri(address) };
					comm.ReadBatteryValues();
					Assert.True(await Until(() => comm.DataReady));
					Assert.Equal(3, comm.NbIcs);
					Assert.Equal(module.PackVoltage, comm.Voltage, 3);
					Assert.Equal(module.StateOfCharge * 100, comm.Soc, 2);
					// Cell voltages come back as text with four decimals, so the expected value is
					// formatted the same way.
					Assert.Equal(module.CellVoltage(2, 12).ToString("0.0000"), comm.VoltValue[2][12]);
					Assert.True(comm.Standby);

					// On the module, Discharge for cell 4 shows as balance state 2. After a fresh
					// read, Balancing is true and the first IC's balance text for that cell is
					// "1.0000".
					comm.SetCellControl(4, BraviBexBatteryModule.CellControlEnum.Discharge);
					comm.SendState();
					Assert.True(await Until(() => module.CellBalanceState(4) == 2));
					comm.ReadBatteryValues();
					Assert.True(await Until(() => comm.DataReady));
					Assert.True(comm.Balancing);
					Assert.Equal("1.0000", comm.BalanceValue[0][4]);
				});
			}
			finally
			{
				// Stops the module even when RunOnUiThread rethrows a failed assertion from the
				// body.
				module.Stop();
			}
		}

		[Fact]
		public void ConnectedAfterASuccessfulReadUnderACommaCulture()
		{
			BatteryModuleServer module = StartModule(1, out string address);
			RunOnUiThread(async () =>
			{
				// The culture is set on the UI thread before the read, so BatteryComm parses the
				// module's answer under a comma decimal separator.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
				BatteryComm comm = new BatteryComm();
				comm.MasterModuleBatteryClient = new HttpClient { BaseAddress = new Uri(address) };
				comm.ReadBatteryValues();
				Assert.True(await Until(() => comm.DataReady));
				Assert.True(comm.Connected);
				Assert.Equal(module.StateOfCharge * 100, comm.Soc, 2);
				module.Stop();
			});
		}

		[Fact]
		public void FindsTheModuleByItsUsbNameWhenTheNetworkNameFails()
		{
			string hosts = File.ReadAllText("/etc/hosts");
			try
			{
				// Keeps every non-empty line that does not mention liionbattery, each with its
				// newline restored, then maps only liionbatteryusb.local to loopback.
				File.WriteAllText("/etc/hosts", string.Concat(hosts.Split('\n').Where(l => l.Length > 0 && !l.Contains("liionbattery")).Select(l => l + "\n"))
					+ IPAddress.Loopback + " liionbatteryusb.local\n");
				Assert.Equal(IPAddress.Loopback.ToString(), BatteryComm.GetBaseAddressIP());
			}
			finally
			{
				// Puts back the exact original hosts text.
				File.WriteAllText("/etc/hosts", hosts);
			}
		}

		private static BatteryModuleServer StartModule(int nbIcs, out string address)
		{
			// Port 0 makes the OS pick a free port. The listener is stopped at once so that the
			// module can bind that port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			BatteryModuleServer module = new BatteryModuleServer(nbIcs, "liionbattery");
			module.Start(port);
			address = string.Format("http://{0}:{1}/", IPAddress.Loopback, port);
			return module;
		}

		// BatteryComm runs on a WinForms UI thread with a message loop, as in a host. Its awaits come
		// back through a control of that thread: Mono's WindowsFormsSynchronizationContext posts to the
		// first UI thread of the process only, and each test has its own.
		private static void RunOnUiThread(Func<Task> body)
		{
			// Set on the worker thread and rethrown on the test thread after the join.
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				Control control = new Control();
				control.CreateControl();
				// Awaits inside the body resume through BeginInvoke on this control, so they run
				// on this thread.
				SynchronizationContext.SetSynchronizationContext(new ControlContext(control));
				Task task = body();
				// Messages must be pumped until the task ends; without DoEvents the posted
				// continuations would never run and the task would never complete.
				while (!task.IsCompleted)
				{
					Application.DoEvents();
					Thread.Sleep(5);
				}
				// Only the first inner exception of a faulted task is kept.
				error = task.Exception?.InnerException;
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			// A body that hangs fails the test after 30 s instead of blocking the run.
			Assert.True(thread.Join(30000));
			if (error != null) throw error;
		}

		/// <summary>
		/// Only Post is overridden; it queues the callback with BeginInvoke, which needs the handle
		/// created by CreateControl.
		/// </summary>
		private sealed class ControlContext : SynchronizationContext
		{
			private readonly Control mControl;

			public ControlContext(Control control)
			{
				mControl = control;
			}

			public override void Post(SendOrPostCallback d, object state)
			{
				mControl.BeginInvoke(d, state);
			}
		}

		/// <summary>
		/// Checks up to 100 times, 50 ms apart (about 5 s), awaiting so the UI thread keeps
		/// pumping, and returns the final check, false on timeout.
		/// </summary>
		private static async Task<bool> Until(Func<bool> done)
		{
			for (int i = 0; i < 100 && !done(); i++)
			{
				await Task.Delay(50);
			}
			return done();
		}
	}
}
