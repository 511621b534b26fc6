// Starts the battery module stand-in (see BatteryModuleServer.cs) on 127.0.0.1.
// Usage: BatteryModule.exe PORT [NUMBER_OF_ICS] [HOST_NAME] [OTHER_MODULE_NAME ...]
using System;
using System.Linq;
using System.Threading;

namespace BatteryModule
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length < 1 || !int.TryParse(args[0], out int port))
			{
				Console.WriteLine("usage: BatteryModule PORT [NUMBER_OF_ICS] [HOST_NAME] [OTHER_MODULE_NAME ...]");
				return 1;
			}
			int nbIcs = args.Length > 1 ? int.Parse(args[1]) : 1;
			string hostName = args.Length > 2 ? args[2] : "liionbattery";
			BatteryModuleServer module = new BatteryModuleServer(nbIcs, hostName, args.Skip(3).ToArray());
			module.Log += text => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + text);
			module.Start(port);
			Console.WriteLine("Battery module stand-in '{0}' on http://127.0.0.1:{1}/BatteryModule", hostName, port);
			Console.WriteLine(module.StateText());
			new ManualResetEvent(false).WaitOne();
			return 0;
		}
	}
}
