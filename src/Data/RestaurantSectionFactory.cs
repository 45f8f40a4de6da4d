/*
 * Converts a restaurant section to the web API contract, keeping id and name and listing its
 * tables only by id.
 */
using System.Linq;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class RestaurantSectionFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.RestaurantSection ConvertFrom(IRestaurantSection source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.RestaurantSection() {
				Id = source.Id,
				Name = source.Name,
				Tables = source.Tables.Select(x => x.Id).ToList()
			};
		}
	}
}
