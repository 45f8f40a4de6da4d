/*
 * Converts a product group into the web API contract. Display fields are copied, while the parent
 * group and the child products and groups come from the operation service and are stored as ids,
 * so a client rebuilds the menu tree by following those ids.
 */
using System.Linq;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class ProductGroupFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductGroup ConvertFrom(IProductGroup source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductGroup() {
				Id = source.Id,
				Name = source.Name,
				MenuIndex = source.MenuIndex,
				Number = source.Number,
				BackgroundColor = source.BackgroundColor,
				FontColor = source.FontColor,
				HasMenuImage = source.HasMenuImage,
				Parent = os.TryGetParentByProductGroup(source)?.Id,
				ChildProducts = os.GetChildProductsByProductGroup(source).Select(x => x.Id).ToList(),
				ChildGroups = os.GetChildGroupsByProductGroup(source).Select(x => x.Id).ToList()
			};
		}
	}
}
