/*
 * Converts a product scale to the web API contract with its id, name and the id of its default
 * size, which is null when the scale has none.
 */
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class ProductScaleFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductScale ConvertFrom(IProductScale source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductScale() {
				Id = source.Id,
				Name = source.Name,
				DefaultSize = source.DefaultSize?.Id
			};
		}
	}
}
