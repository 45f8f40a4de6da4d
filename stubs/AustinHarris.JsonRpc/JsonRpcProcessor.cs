// Stand-in for the AustinHarris.JsonRpc package, which the registry does not serve: only the members that the plug-in uses.
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AustinHarris.JsonRpc {
	/// <summary>Answers JSON-RPC 2.0 requests from the methods that the services registered.</summary>
	public static class JsonRpcProcessor {
		private static readonly ConcurrentDictionary<string, Tuple<object, MethodInfo>> Methods =
			new ConcurrentDictionary<string, Tuple<object, MethodInfo>>();

		internal static void Register(string name, object service, MethodInfo method) {
			Methods[name] = Tuple.Create(service, method);
		}

		/// <summary>Returns the serialized response; the context is not used.</summary>
		public static Task<string> Process(string request, object context) {
			return Task.FromResult(Process(request));
		}

		private static string Process(string request) {
			JObject call;
			try {
				// Dates stay strings until a parameter's type asks for one, so a string param keeps its text.
				call = JsonConvert.DeserializeObject<JObject>(request, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
			} catch (JsonException) {
				return Error(null, -32700, "Parse error");
			}
			var id = call["id"];
			Tuple<object, MethodInfo> target;
			if (!Methods.TryGetValue((string)call["method"] ?? "", out target)) {
				return Error(id, -32601, "Method not found");
			}
			object[] arguments;
			try {
				arguments = Bind(target.Item2.GetParameters(), call["params"]);
			} catch (Exception e) when (e is JsonException || e is ArgumentException || e is FormatException || e is InvalidCastException) {
				return Error(id, -32602, "Invalid params: " + e.Message);
			}
			object result;
			try {
				result = target.Item2.Invoke(target.Item1, arguments);
			} catch (TargetInvocationException e) {
				return Error(id, -32603, e.InnerException.Message);
			}
			return JsonConvert.SerializeObject(new JObject {
				["jsonrpc"] = "2.0",
				["result"] = result == null ? JValue.CreateNull() : JToken.FromObject(result),
				["id"] = id
			});
		}

		/// <summary>Params come by name (an object) or by position (an array); a missing one may only be nullable.</summary>
		private static object[] Bind(ParameterInfo[] parameters, JToken pars) {
			if (pars != null && pars.Type != JTokenType.Object && pars.Type != JTokenType.Array) {
				throw new ArgumentException("params must be an object or an array");
			}
			var arguments = new object[parameters.Length];
			for (var i = 0; i < parameters.Length; i++) {
				var type = parameters[i].ParameterType;
				var value = pars is JObject named ? named[parameters[i].Name]
					: pars is JArray positional && i < positional.Count ? positional[i] : null;
				if (value == null || value.Type == JTokenType.Null) {
					if (type.IsValueType && Nullable.GetUnderlyingType(type) == null) {
						throw new ArgumentException("missing parameter " + parameters[i].Name);
					}
					continue;
				}
				arguments[i] = value.ToObject(type);
			}
			return arguments;
		}

		private static string Error(JToken id, int code, string message) {
			return JsonConvert.SerializeObject(new JObject {
				["jsonrpc"] = "2.0",
				["error"] = new JObject { ["code"] = code, ["message"] = message },
				["id"] = id
			});
		}
	}
}
