/*
 * WebSocket endpoint at /operations that treats each incoming text message as a JSON-RPC request
 * and sends the processor's response back on the same session.
 */
using System;
using System.Threading.Tasks;
using AustinHarris.JsonRpc;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Brarovo.Front.Api.WebApiServer.Services {
	internal sealed class OperationsBehavior : WebSocketBehavior {
		public static string Path => "/operations";

		protected override void OnMessage(MessageEventArgs e) {
			base.OnMessage(e);
			PluginContext.Log.Info("Operations socket received: " + e.Data);
			// Processing runs on the thread pool with no context object, and Result blocks this
			// handler until the reply is ready, so the response is sent before the handler
			// returns.
			var task = Task.Run(async () => {
				return await JsonRpcProcessor.Process(e.Data, null);
			});
			var result = task.Result;
			PluginContext.Log.Info("Operations socket sending: " + result);
			Send(result);
		}
	}
}
