// A program asking the update server, at start-up, whether it has a newer version, as RaltaLia programs do.
// Usage: mono UpdateCheck.exe <softwareName> <softwareVersion> [force]
// The server address is the UpdateServerAddress setting in UpdateCheck.exe.config (the stand-in on 127.0.0.1).
using RaltaLia.SoftwareUpdaterClient;

namespace UpdateCheck
{
	class Program
	{
		static void Main(string[] args)
		{
			bool force = args.Length > 2 && args[2] == "force";
			// Blocks while a dialog is open; the dialog's checkbox decides whether the name is stored
			LVSoftwareUpdater.CheckForUpdate(force, args[0], args[1]);
		}
	}
}
