/*
 * Message body for JSON-RPC 2.0 notifications, carrying a method name and params but no id.
 */
using Newtonsoft.Json;

namespace Brarovo.Front.Api.WebApiServer.Services {
	/// <summary>
	/// OptIn means only members marked JsonProperty are serialized.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public sealed class JsonRpcNotification {
		public JsonRpcNotification() {
		}

		public JsonRpcNotification(string method, object pars) {
			Method = method;
			Params = pars;
		}

		[JsonProperty("jsonrpc")]
		public string JsonRpc => "2.0";

		[JsonProperty("method")]
		public string Method { get; set; }

		[JsonProperty("params")]
		public object Params { get; set; }
	}
}
