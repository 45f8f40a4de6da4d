// Stand-in for the host: the in-memory entities that it reads from its data file.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.DataTransferObjects;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;

namespace FrontHost {
	public abstract class Entity {
		public Guid Id { get; set; }
		public string Name { get; set; }
	}

	public sealed class Role : Entity, IRole {
	}

	public sealed class User : Entity, IUser {
		public UserType Type { get; set; }
		public bool IsSessionOpen { get; set; }
		public string CellPhone { get; set; }
		public string Card { get; set; }
		public string Code { get; set; }
		public string TaxpayerId { get; set; }
		public string InsuranceNumber { get; set; }
		public string Pin { get; set; }
		public List<Role> Roles { get; set; } = new List<Role>();
		public Role StrictAccordanceToScheduleRole { get; set; }
	}

	public sealed class Credentials : Entity, ICredentials {
		public User User { get; set; }
	}

	public sealed class Table : Entity, ITable {
		public int Number { get; set; }
		public int SeatingCapacity { get; set; }
		public bool IsActive { get; set; }
	}

	public sealed class RestaurantSection : Entity, IRestaurantSection {
		public IReadOnlyList<ITable> Tables { get; set; } = new List<ITable>();
	}

	public sealed class PriceCategory : Entity, IPriceCategory {
		public bool Deleted { get; set; }
		public string Code { get; set; }
		public bool CanApplyManually { get; set; }
	}

	public sealed class Conception : Entity, IConception {
		public string Code { get; set; }
	}

	public sealed class CashRegister : Entity, ICashRegister {
		public bool IsCafeSessionOpen { get; set; }
	}

	public sealed class PointOfSale : Entity, IPointOfSale {
		public IConception Conception { get; set; }
		public ICashRegister CashRegister { get; set; }
	}

	public sealed class Terminal : Entity, ITerminal {
		public List<PointOfSale> PointsOfSale { get; set; } = new List<PointOfSale>();
	}

	public sealed class TerminalsGroup : Entity, ITerminalsGroup {
		public bool ServicePrintOnOrderExit { get; set; }
		public bool AskCashierForMultiCashRegisterPayment { get; set; }
		public IPriceCategory PriceCategory { get; set; }
		public int MaxCourseNumber { get; set; }
		public bool IsTabMode { get; set; }
		public ITable DefaultTable { get; set; }
		public ITerminal MainTerminal { get; set; }
		public List<Terminal> Terminals { get; set; } = new List<Terminal>();
		public List<RestaurantSection> RestaurantSections { get; set; } = new List<RestaurantSection>();
	}

	public sealed class HostTerminalSettings : IHostTerminalSettings {
		public Guid Id { get; set; }
		public bool IsMainTerminal { get; set; }
		public string Culture { get; set; }
	}

	public sealed class OrderType : Entity, IOrderType {
		public OrderServiceTypes OrderServiceType { get; set; }
		public bool IsDefaultForServiceType { get; set; }
		public bool IsActive { get; set; }
		public bool Deleted { get; set; }
	}

	public sealed class CurrencySettings : ICurrencySettings {
		public string FormatInfo { get; set; }
		public decimal MinimumDenomination { get; set; }
		public bool ShowFractionalPart { get; set; }
	}

	public sealed class Restaurant : IRestaurant {
		public Guid DepartmentId { get; set; }
		public string DepartmentCode { get; set; }
		public string Name { get; set; }
		public string Address { get; set; }
		public ICurrencySettings Currency { get; set; }
		public bool IsRoundingDownOrderSum { get; set; }
		public bool IsRoundingPricePerUnit { get; set; }
		public OrderTypeFillRequirements OrderTypeFillRequirements { get; set; }
		public CanDeleteOrdersOutOfCafeSession CanDeleteOrdersOutOfCafeSession { get; set; }
		public bool UsePersonalRoles { get; set; }
		public string CrmId { get; set; }
		public string BraratroUid { get; set; }
		public string CompanyName { get; set; }
		public string LegalName { get; set; }
		public string LegalAddress { get; set; }
		public LegalAddress LegalAddressDetailed { get; set; }
		public string TaxId { get; set; }
		public string AccountingReasonCode { get; set; }
		public string RegistrationNumber { get; set; }
		public bool DisplayRelativeNumberOfModifiers { get; set; }
	}

	public sealed class ProductCategory : Entity, IProductCategory {
	}

	public sealed class ProductSize : Entity, IProductSize {
		public string KitchenName { get; set; }
		public int MenuIndex { get; set; }
	}

	public sealed class ProductScale : Entity, IProductScale {
		public IProductSize DefaultSize { get; set; }
		public List<ProductSize> Sizes { get; set; } = new List<ProductSize>();
	}

	public sealed class ProductGroup : Entity, IProductGroup {
		public int MenuIndex { get; set; }
		public string Number { get; set; }
		public string BackgroundColor { get; set; }
		public string FontColor { get; set; }
		public bool HasMenuImage => MenuImage != null;
		public byte[] MenuImage { get; set; }
		public ProductGroup Parent { get; set; }
	}

	public sealed class SimpleModifier : ISimpleModifier {
		public IProduct Product { get; set; }
		public int MinimumAmount { get; set; }
		public int MaximumAmount { get; set; }
		public int DefaultAmount { get; set; }
		public int FreeOfChargeAmount { get; set; }
		public bool AmountIndependentOfParentAmount { get; set; }
		public int MenuIndex { get; set; }
	}

	public sealed class ChildModifier : IChildModifier {
		public IProduct Product { get; set; }
		public int DefaultAmount { get; set; }
		public bool HideIfDefaultAmount { get; set; }
		public int MinimumAmount { get; set; }
		public int MaximumAmount { get; set; }
		public int FreeOfChargeAmount { get; set; }
		public bool AmountIndependentOfParentAmount { get; set; }
	}

	public sealed class GroupModifier : IGroupModifier {
		public IProductGroup ProductGroup { get; set; }
		public IReadOnlyList<IChildModifier> Items { get; set; } = new List<IChildModifier>();
		public int MinimumAmount { get; set; }
		public int MaximumAmount { get; set; }
		public int FreeOfChargeAmount { get; set; }
		public int MenuIndex { get; set; }
	}

	public sealed class CompoundItemTemplate : Entity, ICompoundItemTemplate {
		public bool AllowProductsCombining { get; set; }
		public IProductScale Scale { get; set; }
		public List<SimpleModifier> CommonSimpleModifiers { get; set; } = new List<SimpleModifier>();
		public List<GroupModifier> CommonGroupModifiers { get; set; } = new List<GroupModifier>();
		public List<SimpleModifier> SplittableSimpleModifiers { get; set; } = new List<SimpleModifier>();
		public List<GroupModifier> SplittableGroupModifiers { get; set; } = new List<GroupModifier>();
	}

	/// <summary>The price of a product in one size and price category (either may be null).</summary>
	public sealed class ProductPrice {
		public ProductSize Size { get; set; }
		public PriceCategory PriceCategory { get; set; }
		public decimal Price { get; set; }
	}

	public sealed class Product : Entity, IProduct {
		public string FullName { get; set; }
		public string Description { get; set; }
		public string ForeignName { get; set; }
		public string DescriptionForeign { get; set; }
		public string KitchenName { get; set; }
		public decimal FoodValueFat { get; set; }
		public decimal FoodValueProtein { get; set; }
		public decimal FoodValueCarbohydrate { get; set; }
		public decimal FoodValueCaloricity { get; set; }
		public decimal Price { get; set; }
		public bool CanSetOpenPrice { get; set; }
		public OrderItemCourse DefaultCourse { get; set; }
		public ProductType Type { get; set; }
		public IProductCategory Category { get; set; }
		public bool IsActive { get; set; }
		public int MenuIndex { get; set; }
		public string Number { get; set; }
		public TimeSpan? ExpirationTime { get; set; }
		public IProductScale Scale { get; set; }
		public ICompoundItemTemplate Template { get; set; }
		public decimal? TaxPercent { get; set; }
		public string MeasuringUnitName { get; set; }
		public string BackgroundColor { get; set; }
		public string FastCode { get; set; }
		public string FontColor { get; set; }
		public bool HasMenuImage => MenuImage != null;
		public bool ImmediateCookingStart { get; set; }
		public byte[] MenuImage { get; set; }
		public ProductGroup Parent { get; set; }
		public List<RestaurantSection> MenuSections { get; set; } = new List<RestaurantSection>();
		public List<ProductSize> DisabledSizes { get; set; } = new List<ProductSize>();
		public List<SimpleModifier> SimpleModifiers { get; set; } = new List<SimpleModifier>();
		public List<GroupModifier> GroupModifiers { get; set; } = new List<GroupModifier>();
		public List<ProductPrice> Prices { get; set; } = new List<ProductPrice>();
		public decimal? RemainingAmount { get; set; }
		public bool SellingRestricted { get; set; }
	}

	public sealed class KitchenOrderCookingItemComment : IKitchenOrderCookingItemComment {
		public string Comment { get; set; }
		public bool Deleted { get; set; }
	}

	/// <summary>What cooking items and modifiers share: the kitchen and the cooking progress.</summary>
	public abstract class KitchenEntity : Entity {
		public IRestaurantSection Kitchen { get; set; }
		public bool Deleted { get; set; }
		public DateTime? EstimatedCookingBeginTime { get; set; }
		public DateTime? Processing1BeginTime { get; set; }
		public DateTime? Processing2BeginTime { get; set; }
		public DateTime? Processing3BeginTime { get; set; }
		public DateTime? Processing4BeginTime { get; set; }
		public DateTime? ProcessingCompleteTime { get; set; }
		public DateTime? ServeTime { get; set; }
		public KitchenOrderItemProcessingStatus ProcessingStatus { get; set; }
		public TimeSpan CookingTime { get; set; }
	}

	public sealed class KitchenOrderModifierItem : KitchenEntity, IKitchenOrderModifierItem {
		public decimal Amount { get; set; }
		public bool AmountIndependentOfParentAmount { get; set; }
		public IProduct Product { get; set; }
		public bool IsSeparate { get; set; }
		public Guid? BaseOrderModifierId { get; set; }
	}

	public abstract class CookingItem : KitchenEntity, IKitchenOrderCookingItem {
		public OrderItemCourse Course { get; set; }
		public bool IsCookingStarted { get; set; }
		public DateTime? PrintTime { get; set; }
		public IProductSize Size { get; set; }
		public int ServeGroupNumber { get; set; }
		public IKitchenOrderCookingItemComment Comment { get; set; }
		public Guid? BaseOrderItemId { get; set; }
	}

	public sealed class KitchenOrderProductItem : CookingItem, IKitchenOrderProductItem {
		public decimal Amount { get; set; }
		public IProduct Product { get; set; }
		public IReadOnlyList<IKitchenOrderModifierItem> Modifiers { get; set; } = new List<IKitchenOrderModifierItem>();
	}

	public sealed class KitchenOrderCompoundItemComponent : IKitchenOrderCompoundItemComponent {
		public IProduct Product { get; set; }
		public decimal Amount { get; set; }
		public IReadOnlyList<IKitchenOrderModifierItem> Modifiers { get; set; } = new List<IKitchenOrderModifierItem>();
	}

	public sealed class KitchenOrderCompoundItem : CookingItem, IKitchenOrderCompoundItem {
		public ICompoundItemTemplate Template { get; set; }
		public IKitchenOrderCompoundItemComponent PrimaryComponent { get; set; }
		public IKitchenOrderCompoundItemComponent SecondaryComponent { get; set; }
		public IReadOnlyList<IKitchenOrderModifierItem> CommonModifiers { get; set; } = new List<IKitchenOrderModifierItem>();
	}

	/// <summary>A kitchen order keeps its product items and its compound items apart.</summary>
	public sealed class KitchenOrder : Entity, IKitchenOrder {
		public int Number { get; set; }
		public ITable Table { get; set; }
		public IUser Waiter { get; set; }
		public IReadOnlyList<IKitchenOrderCookingItem> Items => ProductItems.Concat<IKitchenOrderCookingItem>(CompoundItems).ToList();
		public Guid? BaseOrderId { get; set; }
		public IOrderType OrderType { get; set; }
		public bool IsTopCookingPriority { get; set; }
		public int CookingPriority { get; set; }
		public List<KitchenOrderProductItem> ProductItems { get; set; } = new List<KitchenOrderProductItem>();
		public List<KitchenOrderCompoundItem> CompoundItems { get; set; } = new List<KitchenOrderCompoundItem>();
	}
}
