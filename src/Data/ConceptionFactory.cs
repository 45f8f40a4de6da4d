/*
 * Converts a conception into the web API contract by copying its id, name and code; a null source
 * gives null.
 */
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class ConceptionFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.Conception ConvertFrom(IConception source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.Conception() {
				Id = source.Id,
				Name = source.Name,
				Code = source.Code
			};
		}
	}
}
