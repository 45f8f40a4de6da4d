/*
 * Converts a kitchen order into its web API contract form, replacing table, waiter and order type
 * with their ids and converting each item with the given operation service.
 */
using System.Linq;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class KitchenOrderFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.KitchenOrder ConvertFrom(IKitchenOrder source, IOperationService os) {
			// A null order maps to null rather than throwing.
			if (source == null) {
				return null;
			}

			// A missing waiter or order type gives a null id, and ToList builds the item list
			// right away instead of leaving a deferred query.
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.KitchenOrder() {
				Id = source.Id,
				Number = source.Number,
				Table = source.Table.Id,
				Waiter = source.Waiter?.Id,
				Items = source.Items.Select(x => x.ToWebApi(os)).ToList(),
				BaseOrderId = source.BaseOrderId,
				OrderType = source.OrderType?.Id,
				IsTopCookingPriority = source.IsTopCookingPriority,
				CookingPriority = source.CookingPriority
			};
		}
	}
}
