// Stand-in for the host's API (Brarovo.Front.Api), which can't be had: only the members that the plug-in calls.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;

namespace Brarovo.Front.Api {
	/// <summary>The host's events.</summary>
	public interface INotificationService {
		IObservable<EntityChangedEventArgs<IUser>> UserChanged { get; }
		IObservable<EntityChangedEventArgs<IRole>> RoleChanged { get; }
		IObservable<EntityChangedEventArgs<ITable>> TableChanged { get; }
		IObservable<EntityChangedEventArgs<IRestaurantSection>> RestaurantSectionChanged { get; }
		IObservable<EntityChangedEventArgs<ITerminal>> TerminalChanged { get; }
		IObservable<EntityChangedEventArgs<IOrderType>> OrderTypeChanged { get; }
		IObservable<EntityChangedEventArgs<IProductGroup>> ProductGroupChanged { get; }
		IObservable<EntityChangedEventArgs<IProductCategory>> ProductCategoryChanged { get; }
		IObservable<EntityChangedEventArgs<IProductScale>> ProductScaleChanged { get; }
		IObservable<EntityChangedEventArgs<IProductSize>> ProductSizeChanged { get; }
		IObservable<EntityChangedEventArgs<ICompoundItemTemplate>> CompoundItemTemplateChanged { get; }
		IObservable<EntityChangedEventArgs<IPriceCategory>> PriceCategoryChanged { get; }
		IObservable<EntityChangedEventArgs<IKitchenOrder>> KitchenOrderChanged { get; }

		IObservable<decimal> ChangeSumChanged { get; }
		IObservable<VoidValue> ProductsRemainingAmountsChanged { get; }
		IObservable<VoidValue> QuickMenuUpdated { get; }
		IObservable<IProduct> ProductChanged { get; }
		IObservable<IReadOnlyList<IUser>> UserSessionChanged { get; }
		IObservable<IUser> CurrentUserChanged { get; }
		IObservable<ITerminalsGroup> TerminalsGroupChanged { get; }
		IObservable<IRestaurant> RestaurantChanged { get; }
	}
}
