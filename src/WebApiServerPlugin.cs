using System;
using Brarovo.Front.Api.WebApiServer.Services;
using WebSocketSharp.Server;

namespace Brarovo.Front.Api.WebApiServer {
	/// <summary>
	/// The plug-in that the host creates once PluginContext is set: it serves OperationsBehavior and
	/// NotificationsBehavior at the address of WEBAPISERVER_URL (ws://127.0.0.1:8787 when unset).
	/// </summary>
	public sealed class WebApiServerPlugin : IFrontPlugin {
		private readonly WebSocketServer webSocketServer;
		private readonly ServiceProvider serviceProvider;

		public WebApiServerPlugin() {
			webSocketServer = new WebSocketServer(Environment.GetEnvironmentVariable("WEBAPISERVER_URL") ?? "ws://127.0.0.1:8787");
			webSocketServer.AddWebSocketService<OperationsBehavior>(OperationsBehavior.Path);
			webSocketServer.AddWebSocketService<NotificationsBehavior>(NotificationsBehavior.Path);
			webSocketServer.Start();
			serviceProvider = new ServiceProvider(webSocketServer, PluginContext.Operations, PluginContext.Notifications);
		}

		public void Dispose() {
			serviceProvider.Dispose();
			webSocketServer.Stop();
		}
	}
}
