/*
 * Converts an order type into the web API contract, copying id, name and flags and translating the
 * service type enum through its ToWebApi extension; a null source gives null.
 */
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class OrderTypeFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.OrderType ConvertFrom(IOrderType source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.OrderType() {
				Id = source.Id,
				Name = source.Name,
				OrderServiceType = source.OrderServiceType.ToWebApi(),
				IsDefaultForServiceType = source.IsDefaultForServiceType,
				IsActive = source.IsActive
			};
		}
	}
}
