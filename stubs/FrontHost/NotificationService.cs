// Stand-in for the host: its INotificationService, one System.Reactive subject an event.
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;

namespace FrontHost {
	public sealed class NotificationService : INotificationService {
		public Subject<EntityChangedEventArgs<IUser>> UserChanged { get; } = new Subject<EntityChangedEventArgs<IUser>>();
		public Subject<EntityChangedEventArgs<IRole>> RoleChanged { get; } = new Subject<EntityChangedEventArgs<IRole>>();
		public Subject<EntityChangedEventArgs<ITable>> TableChanged { get; } = new Subject<EntityChangedEventArgs<ITable>>();
		public Subject<EntityChangedEventArgs<IRestaurantSection>> RestaurantSectionChanged { get; } = new Subject<EntityChangedEventArgs<IRestaurantSection>>();
		public Subject<EntityChangedEventArgs<ITerminal>> TerminalChanged { get; } = new Subject<EntityChangedEventArgs<ITerminal>>();
		public Subject<EntityChangedEventArgs<IOrderType>> OrderTypeChanged { get; } = new Subject<EntityChangedEventArgs<IOrderType>>();
		public Subject<EntityChangedEventArgs<IProductGroup>> ProductGroupChanged { get; } = new Subject<EntityChangedEventArgs<IProductGroup>>();
		public Subject<EntityChangedEventArgs<IProductCategory>> ProductCategoryChanged { get; } = new Subject<EntityChangedEventArgs<IProductCategory>>();
		public Subject<EntityChangedEventArgs<IProductScale>> ProductScaleChanged { get; } = new Subject<EntityChangedEventArgs<IProductScale>>();
		public Subject<EntityChangedEventArgs<IProductSize>> ProductSizeChanged { get; } = new Subject<EntityChangedEventArgs<IProductSize>>();
		public Subject<EntityChangedEventArgs<ICompoundItemTemplate>> CompoundItemTemplateChanged { get; } = new Subject<EntityChangedEventArgs<ICompoundItemTemplate>>();
		public Subject<EntityChangedEventArgs<IPriceCategory>> PriceCategoryChanged { get; } = new Subject<EntityChangedEventArgs<IPriceCategory>>();
		public Subject<EntityChangedEventArgs<IKitchenOrder>> KitchenOrderChanged { get; } = new Subject<EntityChangedEventArgs<IKitchenOrder>>();
		public Subject<decimal> ChangeSumChanged { get; } = new Subject<decimal>();
		public Subject<VoidValue> ProductsRemainingAmountsChanged { get; } = new Subject<VoidValue>();
		public Subject<VoidValue> QuickMenuUpdated { get; } = new Subject<VoidValue>();
		public Subject<IProduct> ProductChanged { get; } = new Subject<IProduct>();
		public Subject<IReadOnlyList<IUser>> UserSessionChanged { get; } = new Subject<IReadOnlyList<IUser>>();
		public Subject<IUser> CurrentUserChanged { get; } = new Subject<IUser>();
		public Subject<ITerminalsGroup> TerminalsGroupChanged { get; } = new Subject<ITerminalsGroup>();
		public Subject<IRestaurant> RestaurantChanged { get; } = new Subject<IRestaurant>();

		IObservable<EntityChangedEventArgs<IUser>> INotificationService.UserChanged => UserChanged;
		IObservable<EntityChangedEventArgs<IRole>> INotificationService.RoleChanged => RoleChanged;
		IObservable<EntityChangedEventArgs<ITable>> INotificationService.TableChanged => TableChanged;
		IObservable<EntityChangedEventArgs<IRestaurantSection>> INotificationService.RestaurantSectionChanged => RestaurantSectionChanged;
		IObservable<EntityChangedEventArgs<ITerminal>> INotificationService.TerminalChanged => TerminalChanged;
		IObservable<EntityChangedEventArgs<IOrderType>> INotificationService.OrderTypeChanged => OrderTypeChanged;
		IObservable<EntityChangedEventArgs<IProductGroup>> INotificationService.ProductGroupChanged => ProductGroupChanged;
		IObservable<EntityChangedEventArgs<IProductCategory>> INotificationService.ProductCategoryChanged => ProductCategoryChanged;
		IObservable<EntityChangedEventArgs<IProductScale>> INotificationService.ProductScaleChanged => ProductScaleChanged;
		IObservable<EntityChangedEventArgs<IProductSize>> INotificationService.ProductSizeChanged => ProductSizeChanged;
		IObservable<EntityChangedEventArgs<ICompoundItemTemplate>> INotificationService.CompoundItemTemplateChanged => CompoundItemTemplateChanged;
		IObservable<EntityChangedEventArgs<IPriceCategory>> INotificationService.PriceCategoryChanged => PriceCategoryChanged;
		IObservable<EntityChangedEventArgs<IKitchenOrder>> INotificationService.KitchenOrderChanged => KitchenOrderChanged;
		IObservable<decimal> INotificationService.ChangeSumChanged => ChangeSumChanged;
		IObservable<VoidValue> INotificationService.ProductsRemainingAmountsChanged => ProductsRemainingAmountsChanged;
		IObservable<VoidValue> INotificationService.QuickMenuUpdated => QuickMenuUpdated;
		IObservable<IProduct> INotificationService.ProductChanged => ProductChanged;
		IObservable<IReadOnlyList<IUser>> INotificationService.UserSessionChanged => UserSessionChanged;
		IObservable<IUser> INotificationService.CurrentUserChanged => CurrentUserChanged;
		IObservable<ITerminalsGroup> INotificationService.TerminalsGroupChanged => TerminalsGroupChanged;
		IObservable<IRestaurant> INotificationService.RestaurantChanged => RestaurantChanged;
	}
}
