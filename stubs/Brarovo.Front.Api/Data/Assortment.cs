// Stand-in for the host's API (Brarovo.Front.Api), which can't be had: only the members that the plug-in calls.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.Data.Assortment {
	public enum ProductType {
		Compound,
		AgeVerifiableFood,
		VerifiableFood,
		Dish,
		UnverifiableFood,
		Goods,
		Outgoing,
		Modifier,
		Item
	}

	public interface IProductCategory {
		Guid Id { get; }
		string Name { get; }
	}

	public interface IProductSize {
		Guid Id { get; }
		string Name { get; }
		string KitchenName { get; }
		int MenuIndex { get; }
	}

	public interface IProductScale {
		Guid Id { get; }
		string Name { get; }
		IProductSize DefaultSize { get; }
	}

	public interface ICompoundItemTemplate {
		Guid Id { get; }
		string Name { get; }
		bool AllowProductsCombining { get; }
		IProductScale Scale { get; }
	}

	public interface IProductGroup {
		Guid Id { get; }
		string Name { get; }
		int MenuIndex { get; }
		string Number { get; }
		string BackgroundColor { get; }
		string FontColor { get; }
		bool HasMenuImage { get; }
	}

	public interface IProduct {
		Guid Id { get; }
		string Name { get; }
		string FullName { get; }
		string Description { get; }
		string ForeignName { get; }
		string DescriptionForeign { get; }
		string KitchenName { get; }
		decimal FoodValueFat { get; }
		decimal FoodValueProtein { get; }
		decimal FoodValueCarbohydrate { get; }
		decimal FoodValueCaloricity { get; }
		decimal Price { get; }
		bool CanSetOpenPrice { get; }
		OrderItemCourse DefaultCourse { get; }
		ProductType Type { get; }
		IProductCategory Category { get; }
		bool IsActive { get; }
		int MenuIndex { get; }
		string Number { get; }
		TimeSpan? ExpirationTime { get; }
		IProductScale Scale { get; }
		ICompoundItemTemplate Template { get; }
		decimal? TaxPercent { get; }
		string MeasuringUnitName { get; }
		string BackgroundColor { get; }
		string FastCode { get; }
		string FontColor { get; }
		bool HasMenuImage { get; }
		bool ImmediateCookingStart { get; }
	}

	public interface ISimpleModifier {
		IProduct Product { get; }
		int MinimumAmount { get; }
		int MaximumAmount { get; }
		int DefaultAmount { get; }
		int FreeOfChargeAmount { get; }
		bool AmountIndependentOfParentAmount { get; }
		int MenuIndex { get; }
	}

	public interface IChildModifier {
		IProduct Product { get; }
		int DefaultAmount { get; }
		bool HideIfDefaultAmount { get; }
		int MinimumAmount { get; }
		int MaximumAmount { get; }
		int FreeOfChargeAmount { get; }
		bool AmountIndependentOfParentAmount { get; }
	}

	public interface IGroupModifier {
		IProductGroup ProductGroup { get; }
		IReadOnlyList<IChildModifier> Items { get; }
		int MinimumAmount { get; }
		int MaximumAmount { get; }
		int FreeOfChargeAmount { get; }
		int MenuIndex { get; }
	}

	public interface ITemplatedModifierParams {
		IProduct Product { get; }
		IProductGroup ProductGroup { get; }
		int DefaultAmount { get; }
		int FreeOfChargeAmount { get; }
		int MinimumAmount { get; }
		int MaximumAmount { get; }
	}
}
