/*
 * Converts the host terminal's settings into the web API contract, copying the id, whether it is
 * the main terminal, and its culture; a null source gives null.
 */
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class HostTerminalSettingsFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.HostTerminalSettings ConvertFrom(IHostTerminalSettings source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.HostTerminalSettings() {
				Id = source.Id,
				IsMainTerminal = source.IsMainTerminal,
				Culture = source.Culture
			};
		}
	}
}
