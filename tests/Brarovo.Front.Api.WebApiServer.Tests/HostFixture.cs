using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Brarovo.Front.Api;
using Brarovo.Front.Api.WebApiServer;
using FrontHost;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brarovo.Front.Api.WebApiServer.Tests {
	/// <summary>
	/// The plug-in as the stand-in host starts it with the sample data, on a port of its own, and
	/// one client on /operations. The JSON-RPC table is process-wide, so every test shares it.
	/// </summary>
	public sealed class HostFixture : IDisposable {
		public const string Url = "ws://127.0.0.1:18787";
		public const string OperationsPath = "/operations";
		public const string NotificationsPath = "/notifications";

		public HostFixture() {
			PluginContext.Log = Log;
			Environment.SetEnvironmentVariable("WEBAPISERVER_URL", Url);
			Plugin = Program.Start(Path.Combine(AppContext.BaseDirectory, "sample-data.json"));
			Notifications = (NotificationService)PluginContext.Notifications;
			Operations = Connect(OperationsPath).Result;
		}

		public TestLog Log { get; } = new TestLog();
		public WebApiServerPlugin Plugin { get; }
		public NotificationService Notifications { get; }
		public ClientWebSocket Operations { get; }

		public static async Task<ClientWebSocket> Connect(string path, string url = Url) {
			var socket = new ClientWebSocket();
			await socket.ConnectAsync(new Uri(url + path), CancellationToken.None);
			return socket;
		}

		/// <summary>
		/// Connects to /notifications and returns once the server has received the client's first
		/// message: it answers the handshake before it adds the session that a broadcast reaches.
		/// </summary>
		public async Task<ClientWebSocket> ConnectNotifications() {
			var socket = await Connect(NotificationsPath);
			var hello = "hello " + Guid.NewGuid();
			await Send(socket, hello);
			await Log.WaitFor("Notifications socket received: " + hello);
			return socket;
		}

		public static Task Send(ClientWebSocket socket, string text) {
			return socket.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(text)), WebSocketMessageType.Text, true, CancellationToken.None);
		}

		public static async Task<string> Receive(ClientWebSocket socket) {
			using (var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10)))
			using (var text = new MemoryStream()) {
				var buffer = new byte[8192];
				WebSocketReceiveResult result;
				do {
					result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), timeout.Token);
					text.Write(buffer, 0, result.Count);
				} while (!result.EndOfMessage);
				return Encoding.UTF8.GetString(text.ToArray());
			}
		}

		/// <summary>Calls a method on /operations and returns the whole reply.</summary>
		public async Task<JObject> Call(string method, params object[] pars) {
			await Send(Operations, JsonConvert.SerializeObject(new { jsonrpc = "2.0", method, @params = pars, id = 1 }));
			return JObject.Parse(await Receive(Operations));
		}

		/// <summary>Calls a method and returns its result, failing on an error reply.</summary>
		public async Task<JToken> Result(string method, params object[] pars) {
			var reply = await Call(method, pars);
			Assert.Null(reply["error"]);
			return reply["result"];
		}

		public void Dispose() {
			Operations.Dispose();
			Plugin.Dispose();
		}
	}

	public sealed class TestLog : ILog {
		private readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();

		public void Info(string message) {
			lines.Enqueue(message);
		}

		public bool Has(string line) {
			return lines.Contains(line);
		}

		/// <summary>Waits up to ten seconds for the line to be written.</summary>
		public async Task WaitFor(string line) {
			for (var i = 0; i < 500 && !Has(line); i++) {
				await Task.Delay(20);
			}
		}
	}

	[CollectionDefinition(Name)]
	public sealed class HostCollection : ICollectionFixture<HostFixture> {
		public const string Name = "host";
	}
}
