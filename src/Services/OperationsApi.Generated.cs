/*
 * Exposes the operations back end as JSON-RPC methods, marked with the AustinHarris.JsonRpc
 * JsonRpcMethod attribute on the partial OperationsApi service. Most methods forward to
 * OperationService and pass each returned object through the matching XFactory.ConvertFrom(source,
 * OperationService) call to build the contract type sent to the caller. When a caller sends an
 * entity id, the internal Get…Source helpers first turn it into the source object that
 * OperationService expects. A nullable id becomes a null source instead of a lookup. Credentials
 * from a caller are swapped for cached credentials data through GetCredentialsFromCache before any
 * session or user call, and list results are built with ToList so conversion runs in full during
 * the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AustinHarris.JsonRpc;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;
using KitchenOrderItemProcessingStatus = Brarovo.Front.Api.WebApiServer.Contracts.Data.KitchenOrderItemProcessingStatus;

namespace Brarovo.Front.Api.WebApiServer.Services
{
	public sealed partial class OperationsApi : JsonRpcService
	{
		/// <summary>
		/// Uses OperationService's Try lookup, then converts the result with UserFactory. What
		/// happens when the id is unknown depends on OperationService.TryGetUserById and on how
		/// UserFactory handles its result.
		/// </summary>
		[JsonRpcMethod]
		public User TryGetUserById(Guid id)
		{
			return UserFactory.ConvertFrom(OperationService.TryGetUserById(id), OperationService);
		}

		/// <summary>
		/// Same conversion as TryGetUserById, but through the non-Try lookup. Any difference for an
		/// unknown id comes from OperationService.GetUserById, not from this wrapper.
		/// </summary>
		[JsonRpcMethod]
		public User GetUserById(Guid id)
		{
			return UserFactory.ConvertFrom(OperationService.GetUserById(id), OperationService);
		}

		/// <summary>
		/// Returns the raw IUser without conversion. GetUserRoles,
		/// GetStrictAccordanceToScheduleUserRole and the personal-session methods use it to turn a
		/// caller's user id into the object OperationService takes.
		/// </summary>
		internal IUser GetUserSource(Guid id)
		{
			return OperationService.GetUserById(id);
		}

		/// <summary>
		/// Raw-source counterpart of TryGetUserById, with no factory step in between.
		/// </summary>
		internal IUser TryGetUserSource(Guid id)
		{
			return OperationService.TryGetUserById(id);
		}

		/// <summary>
		/// Role lookup through the Try path, converted by RoleFactory. It follows the same pattern
		/// as the user methods above.
		/// </summary>
		[JsonRpcMethod]
		public Role TryGetRoleById(Guid id)
		{
			return RoleFactory.ConvertFrom(OperationService.TryGetRoleById(id), OperationService);
		}

		/// <summary>
		/// Role lookup through the non-Try path, converted by RoleFactory.
		/// </summary>
		[JsonRpcMethod]
		public Role GetRoleById(Guid id)
		{
			return RoleFactory.ConvertFrom(OperationService.GetRoleById(id), OperationService);
		}

		/// <summary>
		/// OpenPersonalSession calls this only when the caller sends a roleId, so an absent role
		/// never reaches this lookup.
		/// </summary>
		internal IRole GetRoleSource(Guid id)
		{
			return OperationService.GetRoleById(id);
		}

		/// <summary>
		/// Try-path raw role source, returned as the OperationService interface type.
		/// </summary>
		internal IRole TryGetRoleSource(Guid id)
		{
			return OperationService.TryGetRoleById(id);
		}

		/// <summary>
		/// Table lookup through the Try path, converted by TableFactory.
		/// </summary>
		[JsonRpcMethod]
		public Table TryGetTableById(Guid id)
		{
			return TableFactory.ConvertFrom(OperationService.TryGetTableById(id), OperationService);
		}

		/// <summary>
		/// Table lookup through the non-Try path, converted by TableFactory.
		/// </summary>
		[JsonRpcMethod]
		public Table GetTableById(Guid id)
		{
			return TableFactory.ConvertFrom(OperationService.GetTableById(id), OperationService);
		}

		/// <summary>
		/// Raw ITable from the non-Try lookup, with no conversion.
		/// </summary>
		internal ITable GetTableSource(Guid id)
		{
			return OperationService.GetTableById(id);
		}

		/// <summary>
		/// Raw ITable from the Try lookup, with no conversion.
		/// </summary>
		internal ITable TryGetTableSource(Guid id)
		{
			return OperationService.TryGetTableById(id);
		}

		/// <summary>
		/// Restaurant section lookup through the Try path, converted by RestaurantSectionFactory.
		/// </summary>
		[JsonRpcMethod]
		public RestaurantSection TryGetRestaurantSectionById(Guid id)
		{
			return RestaurantSectionFactory.ConvertFrom(OperationService.TryGetRestaurantSectionById(id), OperationService);
		}

		/// <summary>
		/// Restaurant section lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public RestaurantSection GetRestaurantSectionById(Guid id)
		{
			return RestaurantSectionFactory.ConvertFrom(OperationService.GetRestaurantSectionById(id), OperationService);
		}

		/// <summary>
		/// Raw IRestaurantSection from the non-Try lookup.
		/// </summary>
		internal IRestaurantSection GetRestaurantSectionSource(Guid id)
		{
			return OperationService.GetRestaurantSectionById(id);
		}

		/// <summary>
		/// Raw IRestaurantSection from the Try lookup.
		/// </summary>
		internal IRestaurantSection TryGetRestaurantSectionSource(Guid id)
		{
			return OperationService.TryGetRestaurantSectionById(id);
		}

		/// <summary>
		/// Terminals group lookup through the Try path, converted by TerminalsGroupFactory.
		/// </summary>
		[JsonRpcMethod]
		public TerminalsGroup TryGetTerminalsGroupById(Guid id)
		{
			return TerminalsGroupFactory.ConvertFrom(OperationService.TryGetTerminalsGroupById(id), OperationService);
		}

		/// <summary>
		/// Terminals group lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public TerminalsGroup GetTerminalsGroupById(Guid id)
		{
			return TerminalsGroupFactory.ConvertFrom(OperationService.GetTerminalsGroupById(id), OperationService);
		}

		/// <summary>
		/// The three GetTerminalsGroup… list methods below call this helper, so they all use the
		/// non-Try lookup for the group id they receive.
		/// </summary>
		internal ITerminalsGroup GetTerminalsGroupSource(Guid id)
		{
			return OperationService.GetTerminalsGroupById(id);
		}

		/// <summary>
		/// Raw ITerminalsGroup from the Try lookup.
		/// </summary>
		internal ITerminalsGroup TryGetTerminalsGroupSource(Guid id)
		{
			return OperationService.TryGetTerminalsGroupById(id);
		}

		/// <summary>
		/// Terminal lookup through the Try path, converted by TerminalFactory. GetHostTerminal and
		/// GetTerminals use the same factory.
		/// </summary>
		[JsonRpcMethod]
		public Terminal TryGetTerminalById(Guid id)
		{
			return TerminalFactory.ConvertFrom(OperationService.TryGetTerminalById(id), OperationService);
		}

		/// <summary>
		/// Terminal lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public Terminal GetTerminalById(Guid id)
		{
			return TerminalFactory.ConvertFrom(OperationService.GetTerminalById(id), OperationService);
		}

		/// <summary>
		/// Raw ITerminal from the non-Try lookup.
		/// </summary>
		internal ITerminal GetTerminalSource(Guid id)
		{
			return OperationService.GetTerminalById(id);
		}

		/// <summary>
		/// Raw ITerminal from the Try lookup.
		/// </summary>
		internal ITerminal TryGetTerminalSource(Guid id)
		{
			return OperationService.TryGetTerminalById(id);
		}

		/// <summary>
		/// Conception lookup through the Try path, converted by ConceptionFactory.
		/// </summary>
		[JsonRpcMethod]
		public Conception TryGetConceptionById(Guid id)
		{
			return ConceptionFactory.ConvertFrom(OperationService.TryGetConceptionById(id), OperationService);
		}

		/// <summary>
		/// Conception lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public Conception GetConceptionById(Guid id)
		{
			return ConceptionFactory.ConvertFrom(OperationService.GetConceptionById(id), OperationService);
		}

		/// <summary>
		/// Raw IConception from the non-Try lookup.
		/// </summary>
		internal IConception GetConceptionSource(Guid id)
		{
			return OperationService.GetConceptionById(id);
		}

		/// <summary>
		/// Raw IConception from the Try lookup.
		/// </summary>
		internal IConception TryGetConceptionSource(Guid id)
		{
			return OperationService.TryGetConceptionById(id);
		}

		/// <summary>
		/// Point-of-sale lookup through the Try path, converted by PointOfSaleFactory.
		/// </summary>
		[JsonRpcMethod]
		public PointOfSale TryGetPointOfSaleById(Guid id)
		{
			return PointOfSaleFactory.ConvertFrom(OperationService.TryGetPointOfSaleById(id), OperationService);
		}

		/// <summary>
		/// Point-of-sale lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public PointOfSale GetPointOfSaleById(Guid id)
		{
			return PointOfSaleFactory.ConvertFrom(OperationService.GetPointOfSaleById(id), OperationService);
		}

		/// <summary>
		/// Raw IPointOfSale from the non-Try lookup.
		/// </summary>
		internal IPointOfSale GetPointOfSaleSource(Guid id)
		{
			return OperationService.GetPointOfSaleById(id);
		}

		/// <summary>
		/// Raw IPointOfSale from the Try lookup.
		/// </summary>
		internal IPointOfSale TryGetPointOfSaleSource(Guid id)
		{
			return OperationService.TryGetPointOfSaleById(id);
		}

		/// <summary>
		/// Order type lookup through the Try path, converted by OrderTypeFactory.
		/// </summary>
		[JsonRpcMethod]
		public OrderType TryGetOrderTypeById(Guid id)
		{
			return OrderTypeFactory.ConvertFrom(OperationService.TryGetOrderTypeById(id), OperationService);
		}

		/// <summary>
		/// Order type lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public OrderType GetOrderTypeById(Guid id)
		{
			return OrderTypeFactory.ConvertFrom(OperationService.GetOrderTypeById(id), OperationService);
		}

		/// <summary>
		/// Raw IOrderType from the non-Try lookup.
		/// </summary>
		internal IOrderType GetOrderTypeSource(Guid id)
		{
			return OperationService.GetOrderTypeById(id);
		}

		/// <summary>
		/// Raw IOrderType from the Try lookup.
		/// </summary>
		internal IOrderType TryGetOrderTypeSource(Guid id)
		{
			return OperationService.TryGetOrderTypeById(id);
		}

		/// <summary>
		/// Product lookup through the Try path, converted by ProductFactory.
		/// </summary>
		[JsonRpcMethod]
		public Product TryGetProductById(Guid id)
		{
			return ProductFactory.ConvertFrom(OperationService.TryGetProductById(id), OperationService);
		}

		/// <summary>
		/// Product lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public Product GetProductById(Guid id)
		{
			return ProductFactory.ConvertFrom(OperationService.GetProductById(id), OperationService);
		}

		/// <summary>
		/// Many product-scoped methods below resolve their productId through this helper:
		/// modifiers, menu image, selling restriction, price and menu sections. All of them
		/// therefore depend on the non-Try lookup's handling of unknown ids.
		/// </summary>
		internal IProduct GetProductSource(Guid id)
		{
			return OperationService.GetProductById(id);
		}

		/// <summary>
		/// Raw IProduct from the Try lookup.
		/// </summary>
		internal IProduct TryGetProductSource(Guid id)
		{
			return OperationService.TryGetProductById(id);
		}

		/// <summary>
		/// Product group lookup through the Try path, converted by ProductGroupFactory.
		/// </summary>
		[JsonRpcMethod]
		public ProductGroup TryGetProductGroupById(Guid id)
		{
			return ProductGroupFactory.ConvertFrom(OperationService.TryGetProductGroupById(id), OperationService);
		}

		/// <summary>
		/// Product group lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public ProductGroup GetProductGroupById(Guid id)
		{
			return ProductGroupFactory.ConvertFrom(OperationService.GetProductGroupById(id), OperationService);
		}

		/// <summary>
		/// TryGetProductGroupMenuImage calls this helper to turn its id into a source object.
		/// </summary>
		internal IProductGroup GetProductGroupSource(Guid id)
		{
			return OperationService.GetProductGroupById(id);
		}

		/// <summary>
		/// Raw IProductGroup from the Try lookup.
		/// </summary>
		internal IProductGroup TryGetProductGroupSource(Guid id)
		{
			return OperationService.TryGetProductGroupById(id);
		}

		/// <summary>
		/// Product category lookup through the Try path, converted by ProductCategoryFactory.
		/// </summary>
		[JsonRpcMethod]
		public ProductCategory TryGetProductCategoryById(Guid id)
		{
			return ProductCategoryFactory.ConvertFrom(OperationService.TryGetProductCategoryById(id), OperationService);
		}

		/// <summary>
		/// Product category lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public ProductCategory GetProductCategoryById(Guid id)
		{
			return ProductCategoryFactory.ConvertFrom(OperationService.GetProductCategoryById(id), OperationService);
		}

		/// <summary>
		/// Raw IProductCategory from the non-Try lookup.
		/// </summary>
		internal IProductCategory GetProductCategorySource(Guid id)
		{
			return OperationService.GetProductCategoryById(id);
		}

		/// <summary>
		/// Raw IProductCategory from the Try lookup.
		/// </summary>
		internal IProductCategory TryGetProductCategorySource(Guid id)
		{
			return OperationService.TryGetProductCategoryById(id);
		}

		/// <summary>
		/// Product scale lookup through the Try path, converted by ProductScaleFactory.
		/// </summary>
		[JsonRpcMethod]
		public ProductScale TryGetProductScaleById(Guid id)
		{
			return ProductScaleFactory.ConvertFrom(OperationService.TryGetProductScaleById(id), OperationService);
		}

		/// <summary>
		/// Product scale lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public ProductScale GetProductScaleById(Guid id)
		{
			return ProductScaleFactory.ConvertFrom(OperationService.GetProductScaleById(id), OperationService);
		}

		/// <summary>
		/// GetProductScaleSizes calls this helper to turn a scale id into the source object.
		/// </summary>
		internal IProductScale GetProductScaleSource(Guid id)
		{
			return OperationService.GetProductScaleById(id);
		}

		/// <summary>
		/// Raw IProductScale from the Try lookup.
		/// </summary>
		internal IProductScale TryGetProductScaleSource(Guid id)
		{
			return OperationService.TryGetProductScaleById(id);
		}

		/// <summary>
		/// Product size lookup through the Try path, converted by ProductSizeFactory.
		/// </summary>
		[JsonRpcMethod]
		public ProductSize TryGetProductSizeById(Guid id)
		{
			return ProductSizeFactory.ConvertFrom(OperationService.TryGetProductSizeById(id), OperationService);
		}

		/// <summary>
		/// Product size lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public ProductSize GetProductSizeById(Guid id)
		{
			return ProductSizeFactory.ConvertFrom(OperationService.GetProductSizeById(id), OperationService);
		}

		/// <summary>
		/// GetPrice calls this helper only when a productSizeId is supplied.
		/// </summary>
		internal IProductSize GetProductSizeSource(Guid id)
		{
			return OperationService.GetProductSizeById(id);
		}

		/// <summary>
		/// Raw IProductSize from the Try lookup.
		/// </summary>
		internal IProductSize TryGetProductSizeSource(Guid id)
		{
			return OperationService.TryGetProductSizeById(id);
		}

		/// <summary>
		/// Compound item template lookup through the Try path, converted by
		/// CompoundItemTemplateFactory.
		/// </summary>
		[JsonRpcMethod]
		public CompoundItemTemplate TryGetCompoundItemTemplateById(Guid id)
		{
			return CompoundItemTemplateFactory.ConvertFrom(OperationService.TryGetCompoundItemTemplateById(id), OperationService);
		}

		/// <summary>
		/// Compound item template lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public CompoundItemTemplate GetCompoundItemTemplateById(Guid id)
		{
			return CompoundItemTemplateFactory.ConvertFrom(OperationService.GetCompoundItemTemplateById(id), OperationService);
		}

		/// <summary>
		/// The common and splittable modifier methods use this helper to turn a template id into a
		/// source object.
		/// </summary>
		internal ICompoundItemTemplate GetCompoundItemTemplateSource(Guid id)
		{
			return OperationService.GetCompoundItemTemplateById(id);
		}

		/// <summary>
		/// Raw ICompoundItemTemplate from the Try lookup.
		/// </summary>
		internal ICompoundItemTemplate TryGetCompoundItemTemplateSource(Guid id)
		{
			return OperationService.TryGetCompoundItemTemplateById(id);
		}

		/// <summary>
		/// Price category lookup through the Try path, converted by PriceCategoryFactory.
		/// </summary>
		[JsonRpcMethod]
		public PriceCategory TryGetPriceCategoryById(Guid id)
		{
			return PriceCategoryFactory.ConvertFrom(OperationService.TryGetPriceCategoryById(id), OperationService);
		}

		/// <summary>
		/// Price category lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public PriceCategory GetPriceCategoryById(Guid id)
		{
			return PriceCategoryFactory.ConvertFrom(OperationService.GetPriceCategoryById(id), OperationService);
		}

		/// <summary>
		/// Called by the modifier methods and GetPrice, but only when their optional
		/// priceCategoryId has a value.
		/// </summary>
		internal IPriceCategory GetPriceCategorySource(Guid id)
		{
			return OperationService.GetPriceCategoryById(id);
		}

		/// <summary>
		/// Raw IPriceCategory from the Try lookup.
		/// </summary>
		internal IPriceCategory TryGetPriceCategorySource(Guid id)
		{
			return OperationService.TryGetPriceCategoryById(id);
		}

		/// <summary>
		/// Kitchen order lookup through the Try path, converted by KitchenOrderFactory.
		/// </summary>
		[JsonRpcMethod]
		public KitchenOrder TryGetKitchenOrderById(Guid id)
		{
			return KitchenOrderFactory.ConvertFrom(OperationService.TryGetKitchenOrderById(id), OperationService);
		}

		/// <summary>
		/// Kitchen order lookup through the non-Try path.
		/// </summary>
		[JsonRpcMethod]
		public KitchenOrder GetKitchenOrderById(Guid id)
		{
			return KitchenOrderFactory.ConvertFrom(OperationService.GetKitchenOrderById(id), OperationService);
		}

		/// <summary>
		/// ChangeKitchenOrderItemsProcessingStatus calls this helper to turn its orderId into an
		/// order object before changing any item status.
		/// </summary>
		internal IKitchenOrder GetKitchenOrderSource(Guid id)
		{
			return OperationService.GetKitchenOrderById(id);
		}

		/// <summary>
		/// Raw IKitchenOrder from the Try lookup.
		/// </summary>
		internal IKitchenOrder TryGetKitchenOrderSource(Guid id)
		{
			return OperationService.TryGetKitchenOrderById(id);
		}

		/// <summary>
		/// Converts every user one by one, and ToList forces the full projection before returning.
		/// An empty source gives an empty list; the returned List satisfies IReadOnlyList.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<User> GetUsers()
		{
			return OperationService.GetUsers().Select(e => UserFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Full role list, converted element by element with RoleFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<Role> GetRoles()
		{
			return OperationService.GetRoles().Select(e => RoleFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Full table list, converted with TableFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<Table> GetTables()
		{
			return OperationService.GetTables().Select(e => TableFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Full restaurant section list, converted with RestaurantSectionFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<RestaurantSection> GetRestaurantSections()
		{
			return OperationService.GetRestaurantSections().Select(e => RestaurantSectionFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Full terminals group list, converted with TerminalsGroupFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<TerminalsGroup> GetTerminalsGroups()
		{
			return OperationService.GetTerminalsGroups().Select(e => TerminalsGroupFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Order types from OperationService.GetOrderTypes, converted with OrderTypeFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<OrderType> GetOrderTypes()
		{
			return OperationService.GetOrderTypes().Select(e => OrderTypeFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Uses the same OrderTypeFactory as GetOrderTypes, so deleted entries reach the caller as
		/// the same contract type. Only the OperationService source call differs.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<OrderType> GetDeletedOrderTypes()
		{
			return OperationService.GetDeletedOrderTypes().Select(e => OrderTypeFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Product group list, converted with ProductGroupFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<ProductGroup> GetProductGroups()
		{
			return OperationService.GetProductGroups().Select(e => ProductGroupFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Product category list, converted with ProductCategoryFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<ProductCategory> GetProductCategories()
		{
			return OperationService.GetProductCategories().Select(e => ProductCategoryFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Product scale list, converted with ProductScaleFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<ProductScale> GetProductScales()
		{
			return OperationService.GetProductScales().Select(e => ProductScaleFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Product size list, converted with ProductSizeFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<ProductSize> GetProductSizes()
		{
			return OperationService.GetProductSizes().Select(e => ProductSizeFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Compound item template list, converted with CompoundItemTemplateFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<CompoundItemTemplate> GetCompoundItemTemplates()
		{
			return OperationService.GetCompoundItemTemplates().Select(e => CompoundItemTemplateFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Price category list, converted with PriceCategoryFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<PriceCategory> GetPriceCategories()
		{
			return OperationService.GetPriceCategories().Select(e => PriceCategoryFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Kitchen order list, converted with KitchenOrderFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<KitchenOrder> GetKitchenOrders()
		{
			return OperationService.GetKitchenOrders().Select(e => KitchenOrderFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Unlike the other lookups, the pin goes to AuthenticateByPinImpl instead of
		/// OperationService directly. Only that result is converted into the Credentials contract
		/// that later calls send back in.
		/// </summary>
		[JsonRpcMethod]
		public Credentials AuthenticateByPin(string pin)
		{
			return CredentialsFactory.ConvertFrom(AuthenticateByPinImpl(pin), OperationService);
		}

		/// <summary>
		/// A null credentials argument is rejected before any cache access. The caller's
		/// Credentials object is exchanged through GetCredentialsFromCache, and only that cached
		/// data reaches OperationService.GetUser.
		/// </summary>
		[JsonRpcMethod]
		public User GetUser(Credentials credentials)
		{
			if (credentials == null) throw new ArgumentNullException(nameof(credentials));

			var credentialsData = GetCredentialsFromCache(credentials);
			return UserFactory.ConvertFrom(OperationService.GetUser(credentialsData), OperationService);
		}

		/// <summary>
		/// Returns a plain Boolean, so no factory conversion is needed.
		/// </summary>
		[JsonRpcMethod]
		public Boolean IsDeliveryActive()
		{
			return OperationService.IsDeliveryActive();
		}

		/// <summary>
		/// Boolean pass-through from OperationService, with no conversion.
		/// </summary>
		[JsonRpcMethod]
		public Boolean IsDeliveryConfirmationActive()
		{
			return OperationService.IsDeliveryConfirmationActive();
		}

		/// <summary>
		/// Guid pass-through from OperationService, with no conversion.
		/// </summary>
		[JsonRpcMethod]
		public Guid GetHostAgentId()
		{
			return OperationService.GetHostAgentId();
		}

		/// <summary>
		/// Takes no id: OperationService picks the host terminal, and it is converted with the same
		/// TerminalFactory as the id lookups.
		/// </summary>
		[JsonRpcMethod]
		public Terminal GetHostTerminal()
		{
			return TerminalFactory.ConvertFrom(OperationService.GetHostTerminal(), OperationService);
		}

		/// <summary>
		/// Every terminal, converted with TerminalFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<Terminal> GetTerminals()
		{
			return OperationService.GetTerminals().Select(e => TerminalFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Converts the host terminal's settings object with HostTerminalSettingsFactory.
		/// </summary>
		[JsonRpcMethod]
		public HostTerminalSettings GetHostTerminalSettings()
		{
			return HostTerminalSettingsFactory.ConvertFrom(OperationService.GetHostTerminalSettings(), OperationService);
		}

		/// <summary>
		/// Points of sale of the host terminal, each converted with PointOfSaleFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<PointOfSale> GetHostTerminalPointsOfSale()
		{
			return OperationService.GetHostTerminalPointsOfSale().Select(e => PointOfSaleFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// The host's terminals group, converted with TerminalsGroupFactory.
		/// </summary>
		[JsonRpcMethod]
		public TerminalsGroup GetHostTerminalsGroup()
		{
			return TerminalsGroupFactory.ConvertFrom(OperationService.GetHostTerminalsGroup(), OperationService);
		}

		/// <summary>
		/// Resolves the group id to its source object first, so OperationService is called with the
		/// group object rather than the id.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<PointOfSale> GetTerminalsGroupPointsOfSale(Guid terminalsGroupId)
		{
			var terminalsGroupSource = GetTerminalsGroupSource(terminalsGroupId);
			return OperationService.GetTerminalsGroupPointsOfSale(terminalsGroupSource).Select(e => PointOfSaleFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Same group resolution as above; the group's restaurant sections are converted with
		/// RestaurantSectionFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<RestaurantSection> GetTerminalsGroupRestaurantSections(Guid terminalsGroupId)
		{
			var terminalsGroupSource = GetTerminalsGroupSource(terminalsGroupId);
			return OperationService.GetTerminalsGroupRestaurantSections(terminalsGroupSource).Select(e => RestaurantSectionFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Same group resolution; the group's terminals are converted with TerminalFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<Terminal> GetTerminalsGroupTerminals(Guid terminalsGroupId)
		{
			var terminalsGroupSource = GetTerminalsGroupSource(terminalsGroupId);
			return OperationService.GetTerminalsGroupTerminals(terminalsGroupSource).Select(e => TerminalFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Host restaurant from OperationService, converted with RestaurantFactory.
		/// </summary>
		[JsonRpcMethod]
		public Restaurant GetHostRestaurant()
		{
			return RestaurantFactory.ConvertFrom(OperationService.GetHostRestaurant(), OperationService);
		}

		/// <summary>
		/// Shares ProductFactory with GetAllProducts; only the OperationService source list
		/// differs.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<Product> GetActiveProducts()
		{
			return OperationService.GetActiveProducts().Select(e => ProductFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Uses the broader product source list, converted the same way as GetActiveProducts.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<Product> GetAllProducts()
		{
			return OperationService.GetAllProducts().Select(e => ProductFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// The product is always resolved, and the price category only when given. For example,
		/// priceCategoryId = null passes a null category to OperationService.GetSimpleModifiers. A
		/// value is looked up through GetPriceCategorySource after the product lookup.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<SimpleModifier> GetSimpleModifiers(Guid productId, Guid? priceCategoryId)
		{
			var productSource = GetProductSource(productId);
			var priceCategorySource = priceCategoryId != null ? GetPriceCategorySource(priceCategoryId.Value) : null;
			return OperationService.GetSimpleModifiers(productSource, priceCategorySource).Select(e => SimpleModifierFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Same id resolution as GetSimpleModifiers, but the modifiers are converted with
		/// GroupModifierFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<GroupModifier> GetGroupModifiers(Guid productId, Guid? priceCategoryId)
		{
			var productSource = GetProductSource(productId);
			var priceCategorySource = priceCategoryId != null ? GetPriceCategorySource(priceCategoryId.Value) : null;
			return OperationService.GetGroupModifiers(productSource, priceCategorySource).Select(e => GroupModifierFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Resolves a compound item template instead of a product; the optional price category is
		/// handled as in the product-based modifier methods.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<SimpleModifier> GetCommonSimpleModifiers(Guid compoundItemTemplateId, Guid? priceCategoryId)
		{
			var compoundItemTemplateSource = GetCompoundItemTemplateSource(compoundItemTemplateId);
			var priceCategorySource = priceCategoryId != null ? GetPriceCategorySource(priceCategoryId.Value) : null;
			return OperationService.GetCommonSimpleModifiers(compoundItemTemplateSource, priceCategorySource).Select(e => SimpleModifierFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Template and optional price category resolved as above; the results are group modifiers.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<GroupModifier> GetCommonGroupModifiers(Guid compoundItemTemplateId, Guid? priceCategoryId)
		{
			var compoundItemTemplateSource = GetCompoundItemTemplateSource(compoundItemTemplateId);
			var priceCategorySource = priceCategoryId != null ? GetPriceCategorySource(priceCategoryId.Value) : null;
			return OperationService.GetCommonGroupModifiers(compoundItemTemplateSource, priceCategorySource).Select(e => GroupModifierFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Same resolution pattern; the splittable simple modifiers are converted with
		/// SimpleModifierFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<SimpleModifier> GetSplittableSimpleModifiers(Guid compoundItemTemplateId, Guid? priceCategoryId)
		{
			var compoundItemTemplateSource = GetCompoundItemTemplateSource(compoundItemTemplateId);
			var priceCategorySource = priceCategoryId != null ? GetPriceCategorySource(priceCategoryId.Value) : null;
			return OperationService.GetSplittableSimpleModifiers(compoundItemTemplateSource, priceCategorySource).Select(e => SimpleModifierFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Same resolution pattern; the splittable group modifiers are converted with
		/// GroupModifierFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<GroupModifier> GetSplittableGroupModifiers(Guid compoundItemTemplateId, Guid? priceCategoryId)
		{
			var compoundItemTemplateSource = GetCompoundItemTemplateSource(compoundItemTemplateId);
			var priceCategorySource = priceCategoryId != null ? GetPriceCategorySource(priceCategoryId.Value) : null;
			return OperationService.GetSplittableGroupModifiers(compoundItemTemplateSource, priceCategorySource).Select(e => GroupModifierFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// The product is resolved through the non-Try helper, and the byte array from
		/// OperationService is returned as is, with no factory step.
		/// </summary>
		[JsonRpcMethod]
		public Byte[] TryGetProductMenuImage(Guid productId)
		{
			var productSource = GetProductSource(productId);
			return OperationService.TryGetProductMenuImage(productSource);
		}

		/// <summary>
		/// Same as the product image method, but for a product group resolved through
		/// GetProductGroupSource.
		/// </summary>
		[JsonRpcMethod]
		public Byte[] TryGetProductGroupMenuImage(Guid productGroupId)
		{
			var productGroupSource = GetProductGroupSource(productGroupId);
			return OperationService.TryGetProductGroupMenuImage(productGroupSource);
		}

		/// <summary>
		/// Delegates entirely to GetProductsRemainingAmountsImpl; the Guid-to-Decimal dictionary is
		/// returned unchanged.
		/// </summary>
		[JsonRpcMethod]
		public Dictionary<Guid, Decimal> GetProductsRemainingAmounts()
		{
			return GetProductsRemainingAmountsImpl();
		}

		/// <summary>
		/// Resolves the product, then returns OperationService's Boolean directly.
		/// </summary>
		[JsonRpcMethod]
		public Boolean IsProductSellingRestricted(Guid productId)
		{
			var productSource = GetProductSource(productId);
			return OperationService.IsProductSellingRestricted(productSource);
		}

		/// <summary>
		/// Each optional id is resolved on its own, so any mix of present and absent values works.
		/// For example, productSizeId set with priceCategoryId null resolves the size and passes a
		/// null category. pricingTime goes through unchanged.
		/// </summary>
		[JsonRpcMethod]
		public Decimal GetPrice(Guid productId, Guid? productSizeId, Guid? priceCategoryId, DateTime pricingTime)
		{
			var productSource = GetProductSource(productId);
			var productSizeSource = productSizeId != null ? GetProductSizeSource(productSizeId.Value) : null;
			var priceCategorySource = priceCategoryId != null ? GetPriceCategorySource(priceCategoryId.Value) : null;
			return OperationService.GetPrice(productSource, productSizeSource, priceCategorySource, pricingTime);
		}

		/// <summary>
		/// Resolves the scale, then converts each of its sizes with ProductSizeFactory rather than
		/// a scale factory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<ProductSize> GetProductScaleSizes(Guid productScaleId)
		{
			var productScaleSource = GetProductScaleSource(productScaleId);
			return OperationService.GetProductScaleSizes(productScaleSource).Select(e => ProductSizeFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Forwards message, sender and the optional timeout unchanged; a null timeout stays null.
		/// </summary>
		[JsonRpcMethod]
		public void AddErrorMessage(String message, String sender, TimeSpan? timeout)
		{
			OperationService.AddErrorMessage(message, sender, timeout);
		}

		/// <summary>
		/// Same forwarding as AddErrorMessage, but to the warning channel.
		/// </summary>
		[JsonRpcMethod]
		public void AddWarningMessage(String message, String sender, TimeSpan? timeout)
		{
			OperationService.AddWarningMessage(message, sender, timeout);
		}

		/// <summary>
		/// Same forwarding, but to the notification channel.
		/// </summary>
		[JsonRpcMethod]
		public void AddNotificationMessage(String message, String sender, TimeSpan? timeout)
		{
			OperationService.AddNotificationMessage(message, sender, timeout);
		}

		/// <summary>
		/// Boolean pass-through from OperationService.
		/// </summary>
		[JsonRpcMethod]
		public Boolean IsAllCafeSessionsOpen()
		{
			return OperationService.IsAllCafeSessionsOpen();
		}

		/// <summary>
		/// Boolean pass-through; it is a separate query from IsAllCafeSessionsOpen, not its
		/// negation.
		/// </summary>
		[JsonRpcMethod]
		public Boolean IsAllCafeSessionsClosed()
		{
			return OperationService.IsAllCafeSessionsClosed();
		}

		/// <summary>
		/// Boolean pass-through from OperationService.
		/// </summary>
		[JsonRpcMethod]
		public Boolean IsMultiCashRegisterConfiguration()
		{
			return OperationService.IsMultiCashRegisterConfiguration();
		}

		/// <summary>
		/// Rejects null credentials, then swaps them for cached credentials data before
		/// OperationService opens the session.
		/// </summary>
		[JsonRpcMethod]
		public void OpenCafeSession(Credentials credentials)
		{
			if (credentials == null) throw new ArgumentNullException(nameof(credentials));

			var credentialsData = GetCredentialsFromCache(credentials);
			OperationService.OpenCafeSession(credentialsData);
		}

		/// <summary>
		/// Same credential handling as OpenCafeSession, then closes through OperationService.
		/// </summary>
		[JsonRpcMethod]
		public void CloseCafeSession(Credentials credentials)
		{
			if (credentials == null) throw new ArgumentNullException(nameof(credentials));

			var credentialsData = GetCredentialsFromCache(credentials);
			OperationService.CloseCafeSession(credentialsData);
		}

		/// <summary>
		/// Returns OperationService's byte array without conversion.
		/// </summary>
		[JsonRpcMethod]
		public Byte[] GetOrganizationFingerprint()
		{
			return OperationService.GetOrganizationFingerprint();
		}

		/// <summary>
		/// The order id becomes an order source first. The item id lists and the new status go on
		/// to ChangeKitchenOrderItemsProcessingStatusImpl, and the status type is the contracts
		/// enum chosen by the using alias at the top.
		/// </summary>
		[JsonRpcMethod]
		public Boolean ChangeKitchenOrderItemsProcessingStatus(Guid orderId, IReadOnlyList<Guid> cookingItems, IReadOnlyList<Guid> separateModifiers, KitchenOrderItemProcessingStatus newStatus)
		{
			var orderSource = GetKitchenOrderSource(orderId);
			return ChangeKitchenOrderItemsProcessingStatusImpl(orderSource, cookingItems, separateModifiers, newStatus);
		}

		/// <summary>
		/// Order of steps: the null-credentials check, then the optional role and user lookups,
		/// then the credentials cache lookup. Either roleId or userId may be null, in which case a
		/// null source is passed on.
		/// </summary>
		[JsonRpcMethod]
		public Boolean OpenPersonalSession(Credentials credentials, Guid? roleId, Guid? userId)
		{
			if (credentials == null) throw new ArgumentNullException(nameof(credentials));

			var roleSource = roleId != null ? GetRoleSource(roleId.Value) : null;
			var userSource = userId != null ? GetUserSource(userId.Value) : null;
			var credentialsData = GetCredentialsFromCache(credentials);
			return OperationService.OpenPersonalSession(credentialsData, roleSource, userSource);
		}

		/// <summary>
		/// Same order as OpenPersonalSession but without a role: the credentials check, then the
		/// optional user, then the cache lookup.
		/// </summary>
		[JsonRpcMethod]
		public Boolean ClosePersonalSession(Credentials credentials, Guid? userId)
		{
			if (credentials == null) throw new ArgumentNullException(nameof(credentials));

			var userSource = userId != null ? GetUserSource(userId.Value) : null;
			var credentialsData = GetCredentialsFromCache(credentials);
			return OperationService.ClosePersonalSession(credentialsData, userSource);
		}

		/// <summary>
		/// Resolves the user through the non-Try helper, then converts each of that user's roles
		/// with RoleFactory.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<Role> GetUserRoles(Guid userId)
		{
			var userSource = GetUserSource(userId);
			return OperationService.GetUserRoles(userSource).Select(e => RoleFactory.ConvertFrom(e, OperationService)).ToList();
		}

		/// <summary>
		/// Takes no credentials or id; OperationService alone decides which user is current.
		/// </summary>
		[JsonRpcMethod]
		public User GetCurrentUser()
		{
			return UserFactory.ConvertFrom(OperationService.GetCurrentUser(), OperationService);
		}

		/// <summary>
		/// Resolves the user, then converts the single role OperationService returns for that user.
		/// </summary>
		[JsonRpcMethod]
		public Role GetStrictAccordanceToScheduleUserRole(Guid userId)
		{
			var userSource = GetUserSource(userId);
			return RoleFactory.ConvertFrom(OperationService.GetStrictAccordanceToScheduleUserRole(userSource), OperationService);
		}

		/// <summary>
		/// Resolves the product, then converts each restaurant section OperationService returns for
		/// it.
		/// </summary>
		[JsonRpcMethod]
		public IReadOnlyList<RestaurantSection> GetIncludedInMenuSectionsByProduct(Guid productId)
		{
			var productSource = GetProductSource(productId);
			return OperationService.GetIncludedInMenuSectionsByProduct(productSource).Select(e => RestaurantSectionFactory.ConvertFrom(e, OperationService)).ToList();
		}
	}
}
