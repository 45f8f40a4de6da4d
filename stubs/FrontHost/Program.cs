// Stand-in for the host program: it reads its data, sets PluginContext, creates the plug-in and
// serves until Ctrl+C, firing the events that standard input names.
using System;
using System.Threading;
using Brarovo.Front.Api;
using Brarovo.Front.Api.WebApiServer;

namespace FrontHost {
	public static class Program {
		/// <summary>Sets PluginContext.Operations and Notifications to the in-memory host of the data file, and creates the plug-in.</summary>
		public static WebApiServerPlugin Start(string dataFile) {
			var notifications = new NotificationService();
			PluginContext.Operations = new OperationService(HostData.Load(dataFile), notifications);
			PluginContext.Notifications = notifications;
			return new WebApiServerPlugin();
		}

		public static int Main(string[] args) {
			if (args.Length != 1) {
				Console.Error.WriteLine("usage: FrontHost <data file>");
				return 2;
			}
			PluginContext.Log = new ConsoleLog();
			using (var stop = new ManualResetEventSlim())
			using (Start(args[0])) {
				Console.CancelKeyPress += (sender, e) => {
					e.Cancel = true;
					stop.Set();
				};
				var events = new EventConsole((OperationService)PluginContext.Operations, (NotificationService)PluginContext.Notifications);
				new Thread(() => {
					string line;
					while ((line = Console.ReadLine()) != null) {
						events.Fire(line);
					}
				}) { IsBackground = true }.Start();
				Console.WriteLine("Serving; Ctrl+C stops. Fire an event with a line such as: TableChanged Update <id>");
				stop.Wait();
			}
			return 0;
		}

		private sealed class ConsoleLog : ILog {
			public void Info(string message) {
				Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + message);
			}
		}
	}
}
