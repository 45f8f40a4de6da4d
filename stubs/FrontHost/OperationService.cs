// Stand-in for the host: its IOperationService, answering from the data that it read.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Exceptions;

namespace FrontHost {
	public sealed class OperationService : IOperationService {
		private readonly HostData data;
		private readonly NotificationService notifications;

		public OperationService(HostData data, NotificationService notifications) {
			this.data = data;
			this.notifications = notifications;
		}

		public HostData Data => data;

		private static T TryGet<T>(IEnumerable<T> entities, Guid id) where T : Entity {
			return entities.FirstOrDefault(e => e.Id == id);
		}

		private static T Get<T>(IEnumerable<T> entities, Guid id) where T : Entity {
			return TryGet(entities, id) ?? throw new EntityNotFoundException(id, typeof(T));
		}

		private static Credentials Check(ICredentials credentials) {
			return (Credentials)credentials ?? throw new ArgumentNullException(nameof(credentials));
		}

		public IUser GetUserById(Guid id) => Get(data.Users, id);
		public IUser TryGetUserById(Guid id) => TryGet(data.Users, id);
		public IRole GetRoleById(Guid id) => Get(data.Roles, id);
		public IRole TryGetRoleById(Guid id) => TryGet(data.Roles, id);
		public ITable GetTableById(Guid id) => Get(data.Tables, id);
		public ITable TryGetTableById(Guid id) => TryGet(data.Tables, id);
		public IRestaurantSection GetRestaurantSectionById(Guid id) => Get(data.RestaurantSections, id);
		public IRestaurantSection TryGetRestaurantSectionById(Guid id) => TryGet(data.RestaurantSections, id);
		public ITerminalsGroup GetTerminalsGroupById(Guid id) => Get(data.TerminalsGroups, id);
		public ITerminalsGroup TryGetTerminalsGroupById(Guid id) => TryGet(data.TerminalsGroups, id);
		public ITerminal GetTerminalById(Guid id) => Get(data.Terminals, id);
		public ITerminal TryGetTerminalById(Guid id) => TryGet(data.Terminals, id);
		public IConception GetConceptionById(Guid id) => Get(data.Conceptions, id);
		public IConception TryGetConceptionById(Guid id) => TryGet(data.Conceptions, id);
		public IPointOfSale GetPointOfSaleById(Guid id) => Get(data.PointsOfSale, id);
		public IPointOfSale TryGetPointOfSaleById(Guid id) => TryGet(data.PointsOfSale, id);
		public IOrderType GetOrderTypeById(Guid id) => Get(data.OrderTypes, id);
		public IOrderType TryGetOrderTypeById(Guid id) => TryGet(data.OrderTypes, id);
		public IProduct GetProductById(Guid id) => Get(data.Products, id);
		public IProduct TryGetProductById(Guid id) => TryGet(data.Products, id);
		public IProductGroup GetProductGroupById(Guid id) => Get(data.ProductGroups, id);
		public IProductGroup TryGetProductGroupById(Guid id) => TryGet(data.ProductGroups, id);
		public IProductCategory GetProductCategoryById(Guid id) => Get(data.ProductCategories, id);
		public IProductCategory TryGetProductCategoryById(Guid id) => TryGet(data.ProductCategories, id);
		public IProductScale GetProductScaleById(Guid id) => Get(data.ProductScales, id);
		public IProductScale TryGetProductScaleById(Guid id) => TryGet(data.ProductScales, id);
		public IProductSize GetProductSizeById(Guid id) => Get(data.ProductSizes, id);
		public IProductSize TryGetProductSizeById(Guid id) => TryGet(data.ProductSizes, id);
		public ICompoundItemTemplate GetCompoundItemTemplateById(Guid id) => Get(data.CompoundItemTemplates, id);
		public ICompoundItemTemplate TryGetCompoundItemTemplateById(Guid id) => TryGet(data.CompoundItemTemplates, id);
		public IPriceCategory GetPriceCategoryById(Guid id) => Get(data.PriceCategories, id);
		public IPriceCategory TryGetPriceCategoryById(Guid id) => TryGet(data.PriceCategories, id);
		public IKitchenOrder GetKitchenOrderById(Guid id) => Get(data.KitchenOrders, id);
		public IKitchenOrder TryGetKitchenOrderById(Guid id) => TryGet(data.KitchenOrders, id);

		public IReadOnlyList<IUser> GetUsers() => data.Users;
		public IReadOnlyList<IRole> GetRoles() => data.Roles;
		public IReadOnlyList<ITable> GetTables() => data.Tables;
		public IReadOnlyList<IRestaurantSection> GetRestaurantSections() => data.RestaurantSections;
		public IReadOnlyList<ITerminalsGroup> GetTerminalsGroups() => data.TerminalsGroups;
		public IReadOnlyList<ITerminal> GetTerminals() => data.Terminals;
		public IReadOnlyList<IOrderType> GetOrderTypes() => data.OrderTypes.Where(o => !o.Deleted).ToList();
		public IReadOnlyList<IOrderType> GetDeletedOrderTypes() => data.OrderTypes.Where(o => o.Deleted).ToList();
		public IReadOnlyList<IProductGroup> GetProductGroups() => data.ProductGroups;
		public IReadOnlyList<IProductCategory> GetProductCategories() => data.ProductCategories;
		public IReadOnlyList<IProductScale> GetProductScales() => data.ProductScales;
		public IReadOnlyList<IProductSize> GetProductSizes() => data.ProductSizes;
		public IReadOnlyList<ICompoundItemTemplate> GetCompoundItemTemplates() => data.CompoundItemTemplates;
		public IReadOnlyList<IPriceCategory> GetPriceCategories() => data.PriceCategories;
		public IReadOnlyList<IKitchenOrder> GetKitchenOrders() => data.KitchenOrders;
		public IReadOnlyList<IProduct> GetActiveProducts() => data.Products.Where(p => p.IsActive).ToList();
		public IReadOnlyList<IProduct> GetAllProducts() => data.Products;

		public ICredentials AuthenticateByPin(string pin) {
			var user = data.Users.FirstOrDefault(u => u.Pin != null && u.Pin == pin) ?? throw new InvalidOperationException("Wrong PIN");
			return new Credentials { Id = Guid.NewGuid(), User = user };
		}

		public IUser GetUser(ICredentials credentials) => Check(credentials).User;

		public Guid GetHostAgentId() => data.HostAgentId;
		public ITerminal GetHostTerminal() => data.HostTerminal;
		public IHostTerminalSettings GetHostTerminalSettings() => data.HostTerminalSettings;
		public IReadOnlyList<IPointOfSale> GetHostTerminalPointsOfSale() => data.HostTerminal.PointsOfSale;
		public ITerminalsGroup GetHostTerminalsGroup() => data.TerminalsGroups.FirstOrDefault(g => g.Terminals.Contains(data.HostTerminal));
		public IReadOnlyList<IPointOfSale> GetTerminalsGroupPointsOfSale(ITerminalsGroup terminalsGroup) =>
			((TerminalsGroup)terminalsGroup).Terminals.SelectMany(t => t.PointsOfSale).Distinct().ToList();
		public IReadOnlyList<IRestaurantSection> GetTerminalsGroupRestaurantSections(ITerminalsGroup terminalsGroup) => ((TerminalsGroup)terminalsGroup).RestaurantSections;
		public IReadOnlyList<ITerminal> GetTerminalsGroupTerminals(ITerminalsGroup terminalsGroup) => ((TerminalsGroup)terminalsGroup).Terminals;
		public IRestaurant GetHostRestaurant() => data.Restaurant;
		public byte[] GetOrganizationFingerprint() => data.OrganizationFingerprint;
		public bool IsDeliveryActive() => data.IsDeliveryActive;
		public bool IsDeliveryConfirmationActive() => data.IsDeliveryConfirmationActive;
		public bool IsMultiCashRegisterConfiguration() => data.IsMultiCashRegisterConfiguration;

		public IProductGroup TryGetParentByProduct(IProduct product) => ((Product)product).Parent;
		public IReadOnlyList<IRestaurantSection> GetIncludedInMenuSectionsByProduct(IProduct product) => ((Product)product).MenuSections;
		public IReadOnlyList<IProductSize> GetDisabledSizesByProduct(IProduct product) => ((Product)product).DisabledSizes;
		public IProductGroup TryGetParentByProductGroup(IProductGroup productGroup) => ((ProductGroup)productGroup).Parent;
		public IReadOnlyList<IProduct> GetChildProductsByProductGroup(IProductGroup productGroup) => data.Products.Where(p => p.Parent == productGroup).ToList();
		public IReadOnlyList<IProductGroup> GetChildGroupsByProductGroup(IProductGroup productGroup) => data.ProductGroups.Where(g => g.Parent == productGroup).ToList();
		public IReadOnlyList<ISimpleModifier> GetSimpleModifiers(IProduct product, IPriceCategory priceCategory) => ((Product)product).SimpleModifiers;
		public IReadOnlyList<IGroupModifier> GetGroupModifiers(IProduct product, IPriceCategory priceCategory) => ((Product)product).GroupModifiers;
		public IReadOnlyList<ISimpleModifier> GetCommonSimpleModifiers(ICompoundItemTemplate template, IPriceCategory priceCategory) => ((CompoundItemTemplate)template).CommonSimpleModifiers;
		public IReadOnlyList<IGroupModifier> GetCommonGroupModifiers(ICompoundItemTemplate template, IPriceCategory priceCategory) => ((CompoundItemTemplate)template).CommonGroupModifiers;
		public IReadOnlyList<ISimpleModifier> GetSplittableSimpleModifiers(ICompoundItemTemplate template, IPriceCategory priceCategory) => ((CompoundItemTemplate)template).SplittableSimpleModifiers;
		public IReadOnlyList<IGroupModifier> GetSplittableGroupModifiers(ICompoundItemTemplate template, IPriceCategory priceCategory) => ((CompoundItemTemplate)template).SplittableGroupModifiers;
		public byte[] TryGetProductMenuImage(IProduct product) => ((Product)product).MenuImage;
		public byte[] TryGetProductGroupMenuImage(IProductGroup productGroup) => ((ProductGroup)productGroup).MenuImage;
		public IReadOnlyDictionary<IProduct, decimal> GetProductsRemainingAmounts() =>
			data.Products.Where(p => p.RemainingAmount.HasValue).ToDictionary(p => (IProduct)p, p => p.RemainingAmount.Value);
		public bool IsProductSellingRestricted(IProduct product) => ((Product)product).SellingRestricted;
		public IReadOnlyList<IProductSize> GetProductScaleSizes(IProductScale productScale) => ((ProductScale)productScale).Sizes;

		public decimal GetPrice(IProduct product, IProductSize productSize, IPriceCategory priceCategory, DateTime pricingTime) {
			var price = ((Product)product).Prices.FirstOrDefault(p => p.Size == productSize && p.PriceCategory == priceCategory);
			return price?.Price ?? product.Price;
		}

		public void AddErrorMessage(string message, string sender, TimeSpan? timeout) => PluginContext.Log.Info("Error message from " + sender + ": " + message);
		public void AddWarningMessage(string message, string sender, TimeSpan? timeout) => PluginContext.Log.Info("Warning message from " + sender + ": " + message);
		public void AddNotificationMessage(string message, string sender, TimeSpan? timeout) => PluginContext.Log.Info("Notification message from " + sender + ": " + message);

		public bool IsAllCafeSessionsOpen() => data.CashRegisters.All(c => c.IsCafeSessionOpen);
		public bool IsAllCafeSessionsClosed() => data.CashRegisters.All(c => !c.IsCafeSessionOpen);
		public void OpenCafeSession(ICredentials credentials) => SetCafeSessions(credentials, true);
		public void CloseCafeSession(ICredentials credentials) => SetCafeSessions(credentials, false);

		private void SetCafeSessions(ICredentials credentials, bool open) {
			Check(credentials);
			data.CashRegisters.ForEach(c => c.IsCafeSessionOpen = open);
		}

		public bool OpenPersonalSession(ICredentials credentials, IRole role, IUser user) => SetPersonalSession(credentials, user, true);
		public bool ClosePersonalSession(ICredentials credentials, IUser user) => SetPersonalSession(credentials, user, false);

		/// <summary>Opens or closes the session of the user, or else of the credentials' user; tells whether it changed.</summary>
		private bool SetPersonalSession(ICredentials credentials, IUser user, bool open) {
			var issued = Check(credentials);
			var target = (User)user ?? issued.User;
			if (target.IsSessionOpen == open) {
				return false;
			}
			target.IsSessionOpen = open;
			notifications.UserChanged.OnNext(new EntityChangedEventArgs<IUser>(target, EntityEventType.Update));
			notifications.UserSessionChanged.OnNext(UsersWithOpenSession());
			return true;
		}

		public IReadOnlyList<IUser> UsersWithOpenSession() => data.Users.Where(u => u.IsSessionOpen).ToList();

		public IReadOnlyList<IRole> GetUserRoles(IUser user) => ((User)user).Roles;
		public IUser GetCurrentUser() => data.CurrentUser;
		public IRole GetStrictAccordanceToScheduleUserRole(IUser user) => ((User)user).StrictAccordanceToScheduleRole;

		public bool ChangeKitchenOrderItemsProcessingStatus(IKitchenOrder order, IReadOnlyList<IKitchenOrderCookingItem> cookingItems, IReadOnlyList<IKitchenOrderModifierItem> modifiers, KitchenOrderItemProcessingStatus newStatus) {
			var changed = cookingItems.Cast<KitchenEntity>().Concat(modifiers.Cast<KitchenEntity>()).Where(i => i.ProcessingStatus != newStatus).ToList();
			changed.ForEach(i => i.ProcessingStatus = newStatus);
			if (changed.Count == 0) {
				return false;
			}
			notifications.KitchenOrderChanged.OnNext(new EntityChangedEventArgs<IKitchenOrder>(order, EntityEventType.Update));
			return true;
		}
	}
}
