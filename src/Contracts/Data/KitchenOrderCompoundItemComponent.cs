/*
 * One part of a compound item: a product Guid, a decimal amount, and its own modifiers.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class KitchenOrderCompoundItemComponent {
		public Guid Product { get; set; }
		public decimal Amount { get; set; }
		public IReadOnlyList<KitchenOrderModifierItem> Modifiers { get; set; }
	}
}
