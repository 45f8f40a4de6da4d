/*
 * Converts a product size into the web API contract, copying id, name, kitchen name and menu
 * index; a null source gives null.
 */
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class ProductSizeFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductSize ConvertFrom(IProductSize source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductSize() {
				Id = source.Id,
				Name = source.Name,
				KitchenName = source.KitchenName,
				MenuIndex = source.MenuIndex
			};
		}
	}
}
