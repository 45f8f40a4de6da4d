/*
 * Converts a terminal into the web API contract containing only its id and name; a null source
 * gives null.
 */
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class TerminalFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.Terminal ConvertFrom(ITerminal source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.Terminal() {
				Id = source.Id,
				Name = source.Name
			};
		}
	}
}
