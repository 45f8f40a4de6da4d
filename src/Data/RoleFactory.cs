/*
 * Converts a security role into the web API contract holding its id and name; a null source gives
 * null.
 */
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class RoleFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.Role ConvertFrom(IRole source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.Role() {
				Id = source.Id,
				Name = source.Name
			};
		}
	}
}
