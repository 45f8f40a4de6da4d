/*
 * Settable record of a single-product kitchen item that implements IKitchenOrderCookingItem, like
 * KitchenOrderCompoundItem. It shares that type's course, status and time-stamp properties and
 * adds a decimal Amount, a Product Guid and a Modifiers list.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class KitchenOrderProductItem : IKitchenOrderCookingItem {
		public Guid Id { get; set; }
		public OrderItemCourse Course { get; set; }
		public bool IsCookingStarted { get; set; }
		public DateTime? PrintTime { get; set; }
		public DateTime? EstimatedCookingBeginTime { get; set; }
		public DateTime? Processing1BeginTime { get; set; }
		public DateTime? Processing2BeginTime { get; set; }
		public DateTime? Processing3BeginTime { get; set; }
		public DateTime? Processing4BeginTime { get; set; }
		public DateTime? ProcessingCompleteTime { get; set; }
		public DateTime? ServeTime { get; set; }
		public KitchenOrderItemProcessingStatus ProcessingStatus { get; set; }
		public TimeSpan CookingTime { get; set; }
		public Guid Kitchen { get; set; }
		/// <summary>
		/// Size is an optional Guid, while Kitchen is a plain Guid that reads Guid.Empty when
		/// unset.
		/// </summary>
		public Guid? Size { get; set; }
		public bool Deleted { get; set; }
		public int ServeGroupNumber { get; set; }
		public KitchenOrderCookingItemComment Comment { get; set; }
		public Guid? BaseOrderItemId { get; set; }
		public decimal Amount { get; set; }
		public Guid Product { get; set; }
		public IReadOnlyList<KitchenOrderModifierItem> Modifiers { get; set; }
	}
}
