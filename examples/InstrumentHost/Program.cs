/*
 * Example: a host's part for an instrument plug-in. The host process serves an LVAppFactory
 * subclass over .NET remoting (TcpChannel on 127.0.0.1); its CreateInstance returns an
 * LVAppFormProxy over an OpcInstrumentModuleForm created on the host's UI thread. The client
 * process gets the proxy, shows the form, asks its table settings, posts an OPC update and prints
 * the table settings that came back.
 *
 *   mono InstrumentHost.exe            host; starts the client as a second process and waits for it
 *   mono InstrumentHost.exe host PORT  host only (until stopped)
 *   mono InstrumentHost.exe client PORT
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using System.Windows.Forms;
using OpcUtil.GarmeTec;
using RaltaLia.GarmeTec.PrivoTia;
using RaltaLia.Instruments;

namespace InstrumentHost
{
	/// <summary>
	/// The instrument's main form: its table settings, and the OPC data it is sent.
	/// </summary>
	public class DemoInstrumentForm : OpcInstrumentModuleForm
	{
		public DemoInstrumentForm()
		{
			Text = "Demo instrument";
		}

		public override void GetTableSetting(ref string instrument, ref string instrumentName, ref ArrayList setting)
		{
			instrument = "Metering";
			instrumentName = Text;
			setting = new ArrayList { "UI thread: " + Thread.CurrentThread.ManagedThreadId, "Visible: " + Visible, "Sampling window: " + BraviBexGlobal.SamplingWindow.Normal8Cycles };
		}

		public override void UpdateFromOpc(IDataInstrument data)
		{
			if (!opcValid)
				return;
			Console.WriteLine("host: OPC update on thread {0}: {1}, meter 1 = {2}", Thread.CurrentThread.ManagedThreadId, data, ((DataInstMetering)data).Meters[0].Value);
			DelayOpcValidation();
		}
	}

	public class DemoFactory : LVAppFactory
	{
		private readonly Control ui;

		public DemoFactory(Control ui)
		{
			this.ui = ui;
		}

		public override object CreateInstance(Type interfaceType, object[] args)
		{
			// The form belongs to the host's UI thread; the proxy marshals the table calls onto it.
			return ui.Invoke(new Func<object>(() =>
			{
				Form form = new DemoInstrumentForm();
				IntPtr handle = form.Handle;
				return new LVAppFormProxy(form);
			}));
		}
	}

	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			int port = args.Length > 1 ? int.Parse(args[1]) : 9063;
			if (args.Length > 0 && args[0] == "client")
				return Client(port);
			return Host(port, args.Length == 0);
		}

		private static int Host(int port, bool startClient)
		{
			Control ui = new Control();
			IntPtr handle = ui.Handle;
			Hashtable props = new Hashtable { { "port", port }, { "bindTo", "127.0.0.1" } };
			ChannelServices.RegisterChannel(new TcpChannel(props, null, new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full }), false);
			DemoFactory factory = new DemoFactory(ui);
			RemotingServices.Marshal(factory, "LVAppFactory");
			Console.WriteLine("host: LVAppFactory served at tcp://127.0.0.1:{0}/LVAppFactory (UI thread {1})", port, Thread.CurrentThread.ManagedThreadId);

			int rc = 0;
			if (startClient)
			{
				string exe = typeof(Program).Assembly.Location;
				bool mono = Type.GetType("Mono.Runtime") != null;
				ProcessStartInfo psi = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + "client " + port) { UseShellExecute = false };
				Process client = Process.Start(psi);
				client.EnableRaisingEvents = true;
				client.Exited += (s, e) =>
				{
					rc = client.ExitCode;
					// Leave the OPC update time to arrive on the UI thread, then stop.
					Thread.Sleep(500);
					ui.BeginInvoke(new Action(Application.ExitThread));
				};
			}
			Application.Run();
			Console.WriteLine("host: done, client exit code {0}", rc);
			return rc;
		}

		private static int Client(int port)
		{
			ChannelServices.RegisterChannel(new TcpChannel(0), false);
			IFactory factory = (IFactory)Activator.GetObject(typeof(IFactory), "tcp://127.0.0.1:" + port + "/LVAppFactory");
			object proxy = factory.CreateInstance(typeof(IWindowsFormProxy), null);
			Console.WriteLine("client: got {0}", RemotingServices.IsTransparentProxy(proxy) ? "a remote proxy" : "a local object");

			((IWindowsFormProxy)proxy).Show();

			string instrument = "", instrumentName = "";
			ArrayList setting = null;
			((IDataInstrumentProxy)proxy).GetTableSetting(ref instrument, ref instrumentName, ref setting);
			Console.WriteLine("client: table settings of {0} ({1}):", instrument, instrumentName);
			foreach (object s in setting)
				Console.WriteLine("client:   {0}", s);

			DataInstMetering data = new DataInstMetering();
			data.Meters[0].Value = 100.0;
			((IEmsOpcProxy)proxy).UpdateFromOpc(data);
			Console.WriteLine("client: OPC update posted");
			return setting.Count > 0 ? 0 : 1;
		}
	}
}
