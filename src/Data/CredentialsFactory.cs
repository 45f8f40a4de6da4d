/*
 * Converts credentials to the web API contract, exposing only the id; a null source gives null,
 * and no other credential data is copied.
 */
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class CredentialsFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.Credentials ConvertFrom(ICredentials source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.Credentials() {
				Id = source.Id
			};
		}
	}
}
