/*
 * Settable kitchen order record whose Items may hold KitchenOrderProductItem or
 * KitchenOrderCompoundItem values through IKitchenOrderCookingItem; Table is a plain Guid, while
 * Waiter, BaseOrderId and OrderType may be null.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class KitchenOrder {
		public Guid Id { get; set; }
		public int Number { get; set; }
		public Guid Table { get; set; }
		public Guid? Waiter { get; set; }
		public IReadOnlyList<IKitchenOrderCookingItem> Items { get; set; }
		public Guid? BaseOrderId { get; set; }
		public Guid? OrderType { get; set; }
		public bool IsTopCookingPriority { get; set; }
		public int CookingPriority { get; set; }
	}
}
