/*
 * Converts a price category into the web API contract, copying id, name, code and the deleted and
 * manual-apply flags; deleted categories are passed through with the flag rather than skipped.
 */
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class PriceCategoryFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.PriceCategory ConvertFrom(IPriceCategory source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.PriceCategory() {
				Id = source.Id,
				Name = source.Name,
				Deleted = source.Deleted,
				Code = source.Code,
				CanApplyManually = source.CanApplyManually
			};
		}
	}
}
