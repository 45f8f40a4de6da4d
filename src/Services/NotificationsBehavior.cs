/*
 * WebSocket endpoint at /notifications; incoming client messages are logged and otherwise ignored.
 */
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Brarovo.Front.Api.WebApiServer.Services {
	internal sealed class NotificationsBehavior : WebSocketBehavior {
		public static string Path { get; } = "/notifications";

		protected override void OnMessage(MessageEventArgs e) {
			base.OnMessage(e);
			PluginContext.Log.Info("Notifications socket received: " + e.Data);
		}
	}
}
