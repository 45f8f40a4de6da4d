// Stand-in for the host's API (Brarovo.Front.Api), which can't be had: only the members that the plug-in calls.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;

namespace Brarovo.Front.Api {
	/// <summary>
	/// The host's operations. Get...ById throws EntityNotFoundException for an unknown id, while
	/// TryGet...ById returns null.
	/// </summary>
	public interface IOperationService {
		IUser GetUserById(Guid id);
		IUser TryGetUserById(Guid id);
		IRole GetRoleById(Guid id);
		IRole TryGetRoleById(Guid id);
		ITable GetTableById(Guid id);
		ITable TryGetTableById(Guid id);
		IRestaurantSection GetRestaurantSectionById(Guid id);
		IRestaurantSection TryGetRestaurantSectionById(Guid id);
		ITerminalsGroup GetTerminalsGroupById(Guid id);
		ITerminalsGroup TryGetTerminalsGroupById(Guid id);
		ITerminal GetTerminalById(Guid id);
		ITerminal TryGetTerminalById(Guid id);
		IConception GetConceptionById(Guid id);
		IConception TryGetConceptionById(Guid id);
		IPointOfSale GetPointOfSaleById(Guid id);
		IPointOfSale TryGetPointOfSaleById(Guid id);
		IOrderType GetOrderTypeById(Guid id);
		IOrderType TryGetOrderTypeById(Guid id);
		IProduct GetProductById(Guid id);
		IProduct TryGetProductById(Guid id);
		IProductGroup GetProductGroupById(Guid id);
		IProductGroup TryGetProductGroupById(Guid id);
		IProductCategory GetProductCategoryById(Guid id);
		IProductCategory TryGetProductCategoryById(Guid id);
		IProductScale GetProductScaleById(Guid id);
		IProductScale TryGetProductScaleById(Guid id);
		IProductSize GetProductSizeById(Guid id);
		IProductSize TryGetProductSizeById(Guid id);
		ICompoundItemTemplate GetCompoundItemTemplateById(Guid id);
		ICompoundItemTemplate TryGetCompoundItemTemplateById(Guid id);
		IPriceCategory GetPriceCategoryById(Guid id);
		IPriceCategory TryGetPriceCategoryById(Guid id);
		IKitchenOrder GetKitchenOrderById(Guid id);
		IKitchenOrder TryGetKitchenOrderById(Guid id);

		IReadOnlyList<IUser> GetUsers();
		IReadOnlyList<IRole> GetRoles();
		IReadOnlyList<ITable> GetTables();
		IReadOnlyList<IRestaurantSection> GetRestaurantSections();
		IReadOnlyList<ITerminalsGroup> GetTerminalsGroups();
		IReadOnlyList<ITerminal> GetTerminals();
		IReadOnlyList<IOrderType> GetOrderTypes();
		IReadOnlyList<IOrderType> GetDeletedOrderTypes();
		IReadOnlyList<IProductGroup> GetProductGroups();
		IReadOnlyList<IProductCategory> GetProductCategories();
		IReadOnlyList<IProductScale> GetProductScales();
		IReadOnlyList<IProductSize> GetProductSizes();
		IReadOnlyList<ICompoundItemTemplate> GetCompoundItemTemplates();
		IReadOnlyList<IPriceCategory> GetPriceCategories();
		IReadOnlyList<IKitchenOrder> GetKitchenOrders();
		IReadOnlyList<IProduct> GetActiveProducts();
		IReadOnlyList<IProduct> GetAllProducts();

		ICredentials AuthenticateByPin(string pin);
		IUser GetUser(ICredentials credentials);

		Guid GetHostAgentId();
		ITerminal GetHostTerminal();
		IHostTerminalSettings GetHostTerminalSettings();
		IReadOnlyList<IPointOfSale> GetHostTerminalPointsOfSale();
		ITerminalsGroup GetHostTerminalsGroup();
		IReadOnlyList<IPointOfSale> GetTerminalsGroupPointsOfSale(ITerminalsGroup terminalsGroup);
		IReadOnlyList<IRestaurantSection> GetTerminalsGroupRestaurantSections(ITerminalsGroup terminalsGroup);
		IReadOnlyList<ITerminal> GetTerminalsGroupTerminals(ITerminalsGroup terminalsGroup);
		IRestaurant GetHostRestaurant();
		byte[] GetOrganizationFingerprint();
		bool IsDeliveryActive();
		bool IsDeliveryConfirmationActive();
		bool IsMultiCashRegisterConfiguration();

		IProductGroup TryGetParentByProduct(IProduct product);
		IReadOnlyList<IRestaurantSection> GetIncludedInMenuSectionsByProduct(IProduct product);
		IReadOnlyList<IProductSize> GetDisabledSizesByProduct(IProduct product);
		IProductGroup TryGetParentByProductGroup(IProductGroup productGroup);
		IReadOnlyList<IProduct> GetChildProductsByProductGroup(IProductGroup productGroup);
		IReadOnlyList<IProductGroup> GetChildGroupsByProductGroup(IProductGroup productGroup);
		IReadOnlyList<ISimpleModifier> GetSimpleModifiers(IProduct product, IPriceCategory priceCategory);
		IReadOnlyList<IGroupModifier> GetGroupModifiers(IProduct product, IPriceCategory priceCategory);
		IReadOnlyList<ISimpleModifier> GetCommonSimpleModifiers(ICompoundItemTemplate template, IPriceCategory priceCategory);
		IReadOnlyList<IGroupModifier> GetCommonGroupModifiers(ICompoundItemTemplate template, IPriceCategory priceCategory);
		IReadOnlyList<ISimpleModifier> GetSplittableSimpleModifiers(ICompoundItemTemplate template, IPriceCategory priceCategory);
		IReadOnlyList<IGroupModifier> GetSplittableGroupModifiers(ICompoundItemTemplate template, IPriceCategory priceCategory);
		byte[] TryGetProductMenuImage(IProduct product);
		byte[] TryGetProductGroupMenuImage(IProductGroup productGroup);
		IReadOnlyDictionary<IProduct, decimal> GetProductsRemainingAmounts();
		bool IsProductSellingRestricted(IProduct product);
		decimal GetPrice(IProduct product, IProductSize productSize, IPriceCategory priceCategory, DateTime pricingTime);
		IReadOnlyList<IProductSize> GetProductScaleSizes(IProductScale productScale);

		void AddErrorMessage(string message, string sender, TimeSpan? timeout);
		void AddWarningMessage(string message, string sender, TimeSpan? timeout);
		void AddNotificationMessage(string message, string sender, TimeSpan? timeout);

		bool IsAllCafeSessionsOpen();
		bool IsAllCafeSessionsClosed();
		void OpenCafeSession(ICredentials credentials);
		void CloseCafeSession(ICredentials credentials);

		bool OpenPersonalSession(ICredentials credentials, IRole role, IUser user);
		bool ClosePersonalSession(ICredentials credentials, IUser user);
		IReadOnlyList<IRole> GetUserRoles(IUser user);
		IUser GetCurrentUser();
		IRole GetStrictAccordanceToScheduleUserRole(IUser user);

		bool ChangeKitchenOrderItemsProcessingStatus(IKitchenOrder order, IReadOnlyList<IKitchenOrderCookingItem> cookingItems, IReadOnlyList<IKitchenOrderModifierItem> modifiers, KitchenOrderItemProcessingStatus newStatus);
	}
}
