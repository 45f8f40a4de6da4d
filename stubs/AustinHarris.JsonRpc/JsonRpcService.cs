// Stand-in for the AustinHarris.JsonRpc package, which the registry does not serve: only the members that the plug-in uses.
using System;
using System.Reflection;

namespace AustinHarris.JsonRpc {
	/// <summary>Marks a method of a JsonRpcService as callable by its name.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class JsonRpcMethodAttribute : Attribute {
	}

	/// <summary>
	/// Creating a service registers its [JsonRpcMethod] methods in the process-wide table, where a
	/// later service's method replaces an earlier one of the same name.
	/// </summary>
	public abstract class JsonRpcService {
		protected JsonRpcService() {
			foreach (var method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)) {
				if (method.IsDefined(typeof(JsonRpcMethodAttribute))) {
					JsonRpcProcessor.Register(method.Name, this, method);
				}
			}
		}
	}
}
