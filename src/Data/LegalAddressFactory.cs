/*
 * Copies a detailed legal address transfer object field by field into the web API contract;
 * RestaurantFactory calls it for LegalAddressDetailed, and a null address gives null.
 */
using Brarovo.Front.Api.WebApiServer.Contracts.Data;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class LegalAddressFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.LegalAddress ConvertFrom(Brarovo.Front.Api.Data.DataTransferObjects.LegalAddress source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.LegalAddress() {
				ZipCode = source.ZipCode,
				Country = source.Country,
				City = source.City,
				Street = source.Street,
				House = source.House,
				Building = source.Building
			};
		}
	}
}
