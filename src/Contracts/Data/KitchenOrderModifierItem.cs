/*
 * Settable record of a modifier inside a kitchen item, with its own Kitchen Guid, status and time
 * stamps; Amount is a decimal, and BaseOrderModifierId is the only nullable Guid.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class KitchenOrderModifierItem {
		public Guid Id { get; set; }
		public decimal Amount { get; set; }
		public bool AmountIndependentOfParentAmount { get; set; }
		public Guid Product { get; set; }
		public Guid Kitchen { get; set; }
		public bool Deleted { get; set; }
		public DateTime? EstimatedCookingBeginTime { get; set; }
		public DateTime? Processing1BeginTime { get; set; }
		public DateTime? Processing2BeginTime { get; set; }
		public DateTime? Processing3BeginTime { get; set; }
		public DateTime? Processing4BeginTime { get; set; }
		public DateTime? ProcessingCompleteTime { get; set; }
		public DateTime? ServeTime { get; set; }
		public KitchenOrderItemProcessingStatus ProcessingStatus { get; set; }
		/// <summary>
		/// CookingTime is a non-nullable TimeSpan, so an unset value reads as TimeSpan.Zero.
		/// </summary>
		public TimeSpan CookingTime { get; set; }
		public bool IsSeparate { get; set; }
		public Guid? BaseOrderModifierId { get; set; }
	}
}
