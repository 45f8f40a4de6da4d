// Stand-in for the host's API (Brarovo.Front.Api), which can't be had: only the members that the plug-in calls.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;

namespace Brarovo.Front.Api.Data.Kitchen {
	public enum KitchenOrderItemProcessingStatus {
		Undefined,
		HasBeenSent,
		InProgress,
		Cooked,
		Served,
		MarkedToBeShown,
		RequireAttention
	}

	public interface IKitchenOrder {
		Guid Id { get; }
		int Number { get; }
		ITable Table { get; }
		IUser Waiter { get; }
		IReadOnlyList<IKitchenOrderCookingItem> Items { get; }
		Guid? BaseOrderId { get; }
		IOrderType OrderType { get; }
		bool IsTopCookingPriority { get; }
		int CookingPriority { get; }
	}

	public interface IKitchenOrderCookingItemComment {
		string Comment { get; }
		bool Deleted { get; }
	}

	public interface IKitchenOrderCookingItem {
		Guid Id { get; }
		OrderItemCourse Course { get; }
		bool IsCookingStarted { get; }
		DateTime? PrintTime { get; }
		DateTime? EstimatedCookingBeginTime { get; }
		DateTime? Processing1BeginTime { get; }
		DateTime? Processing2BeginTime { get; }
		DateTime? Processing3BeginTime { get; }
		DateTime? Processing4BeginTime { get; }
		DateTime? ProcessingCompleteTime { get; }
		DateTime? ServeTime { get; }
		KitchenOrderItemProcessingStatus ProcessingStatus { get; }
		TimeSpan CookingTime { get; }
		IRestaurantSection Kitchen { get; }
		IProductSize Size { get; }
		bool Deleted { get; }
		int ServeGroupNumber { get; }
		IKitchenOrderCookingItemComment Comment { get; }
		Guid? BaseOrderItemId { get; }
	}

	public interface IKitchenOrderModifierItem {
		Guid Id { get; }
		decimal Amount { get; }
		bool AmountIndependentOfParentAmount { get; }
		IProduct Product { get; }
		IRestaurantSection Kitchen { get; }
		bool Deleted { get; }
		DateTime? EstimatedCookingBeginTime { get; }
		DateTime? Processing1BeginTime { get; }
		DateTime? Processing2BeginTime { get; }
		DateTime? Processing3BeginTime { get; }
		DateTime? Processing4BeginTime { get; }
		DateTime? ProcessingCompleteTime { get; }
		DateTime? ServeTime { get; }
		KitchenOrderItemProcessingStatus ProcessingStatus { get; }
		TimeSpan CookingTime { get; }
		bool IsSeparate { get; }
		Guid? BaseOrderModifierId { get; }
	}

	public interface IKitchenOrderProductItem : IKitchenOrderCookingItem {
		decimal Amount { get; }
		IProduct Product { get; }
		IReadOnlyList<IKitchenOrderModifierItem> Modifiers { get; }
	}

	public interface IKitchenOrderCompoundItemComponent {
		IProduct Product { get; }
		decimal Amount { get; }
		IReadOnlyList<IKitchenOrderModifierItem> Modifiers { get; }
	}

	public interface IKitchenOrderCompoundItem : IKitchenOrderCookingItem {
		ICompoundItemTemplate Template { get; }
		IKitchenOrderCompoundItemComponent PrimaryComponent { get; }
		IKitchenOrderCompoundItemComponent SecondaryComponent { get; }
		IReadOnlyList<IKitchenOrderModifierItem> CommonModifiers { get; }
	}
}
