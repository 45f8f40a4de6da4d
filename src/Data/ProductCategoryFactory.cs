/*
 * Converts a product category to the web API contract holding only its id and name; a null source
 * gives null.
 */
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class ProductCategoryFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductCategory ConvertFrom(IProductCategory source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductCategory() {
				Id = source.Id,
				Name = source.Name
			};
		}
	}
}
