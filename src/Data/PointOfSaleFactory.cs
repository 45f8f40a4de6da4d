/*
 * Converts a point of sale to the web API contract, keeping id and name and reducing the optional
 * conception and cash register to their ids, which stay null when absent.
 */
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class PointOfSaleFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.PointOfSale ConvertFrom(IPointOfSale source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.PointOfSale() {
				Id = source.Id,
				Name = source.Name,
				Conception = source.Conception?.Id,
				CashRegister = source.CashRegister?.Id
			};
		}
	}
}
