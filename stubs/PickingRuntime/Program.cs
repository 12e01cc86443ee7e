// Stands in for the picking runtime's server program: records itself among the installed programs
// as the installed runtime is, starts the server and runs until Enter is pressed or the process is
// ended.
using System;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace PickingRuntime
{
	static class Program
	{
		/// <summary>
		/// PickingRuntime.exe [config.xml] or [host port url [user password]]. Without arguments the
		/// add-in's config (Config/PMConfig.xml beside the program) gives the address.
		/// </summary>
		static void Main(string[] args)
		{
			Register();
			string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "PMConfig.xml");
			RuntimeServer server = args.Length >= 3
				? RuntimeServer.Start(args[0], int.Parse(args[1]), args[2], args.Length > 3 ? args[3] : null, args.Length > 4 ? args[4] : null)
				: RuntimeServer.StartFromConfig(args.Length > 0 ? args[0] : config);
			Console.WriteLine("Picking runtime listening at " + server.BaseUrl + " and ws://localhost:" + RuntimeServer.WebSocketPort + RuntimeServer.WebSocketPath + "/");
			if (Console.IsInputRedirected)
				Thread.Sleep(Timeout.Infinite);
			Console.ReadLine();
			server.Stop();
		}

		/// <summary>
		/// The installation's entry in the registry's Uninstall key (Mono keeps the registry in
		/// files), with this program's folder as install location, where the add-in looks for it.
		/// </summary>
		static void Register()
		{
			try
			{
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\PickingRuntime"))
				{
					key.SetValue("DisplayName", "PickMaster runtime (stand-in)");
					key.SetValue("DisplayVersion", "1.0");
					key.SetValue("InstallLocation", AppDomain.CurrentDomain.BaseDirectory);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("The installation could not be recorded: " + ex.Message);
			}
		}
	}
}
