/*
 * Relays change events from an INotificationService to every session connected to the WebSocket
 * notifications path, each as a serialized JSON-RPC notification. The constructor checks its three
 * dependencies and then subscribes one handler per observable. All subscriptions are collected
 * into nested CompositeDisposables held in a single field, so Dispose ends them together. Each
 * handler converts the incoming data with a factory that takes the operation service, sets the
 * event name as the notification's Method, serializes it with Newtonsoft.Json and broadcasts it
 * without waiting. Entity-change handlers send the converted entity together with its event type;
 * the other handlers send their value on its own and first log the payload.
 */
namespace Brarovo.Front.Api.WebApiServer.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive.Disposables;
    using AustinHarris.JsonRpc;
    using Brarovo.Front.Api.Data.Assortment;
    using Data.Extensions;
    using Brarovo.Front.Api.Data.Kitchen;
    using Brarovo.Front.Api.Data.Organization;
    using Brarovo.Front.Api.Data.Organization.Sections;
    using Brarovo.Front.Api.Data.Orders;
    using Brarovo.Front.Api.Data.Security;
    using Newtonsoft.Json;
    using Brarovo.Front.Api.WebApiServer.Contracts.Data;
    using WebSocketSharp.Server;

    /// <summary>
    /// Handlers keep broadcasting for as long as the subscriptions live, so whoever creates an
    /// instance must dispose it to stop notifications.
    /// </summary>
    public sealed class NotificationsApi : JsonRpcService, IDisposable
    {
        /// <summary>
        /// Set once in the constructor to a composite that holds both subscription groups, so
        /// disposing it unsubscribes every handler.
        /// </summary>
        private readonly IDisposable resources;
        /// <summary>
        /// Subscribes the thirteen entity-change streams, each of which carries an entity plus an
        /// event type. It returns its own composite rather than storing it, which leaves ownership
        /// with the caller.
        /// </summary>
        private IDisposable SubscribeOnEntityChangedEvents()
        {
            // This local shadows the field of the same name; it is a separate composite that the
            // constructor later nests inside the field's composite.
            var resources = new CompositeDisposable();
            resources.Add(NotificationService.UserChanged.Subscribe(OnUserChanged));
            resources.Add(NotificationService.RoleChanged.Subscribe(OnRoleChanged));
            resources.Add(NotificationService.TableChanged.Subscribe(OnTableChanged));
            resources.Add(NotificationService.RestaurantSectionChanged.Subscribe(OnRestaurantSectionChanged));
            resources.Add(NotificationService.TerminalChanged.Subscribe(OnTerminalChanged));
            resources.Add(NotificationService.OrderTypeChanged.Subscribe(OnOrderTypeChanged));
            resources.Add(NotificationService.ProductGroupChanged.Subscribe(OnProductGroupChanged));
            resources.Add(NotificationService.ProductCategoryChanged.Subscribe(OnProductCategoryChanged));
            resources.Add(NotificationService.ProductScaleChanged.Subscribe(OnProductScaleChanged));
            resources.Add(NotificationService.ProductSizeChanged.Subscribe(OnProductSizeChanged));
            resources.Add(NotificationService.CompoundItemTemplateChanged.Subscribe(OnCompoundItemTemplateChanged));
            resources.Add(NotificationService.PriceCategoryChanged.Subscribe(OnPriceCategoryChanged));
            resources.Add(NotificationService.KitchenOrderChanged.Subscribe(OnKitchenOrderChanged));
            return resources;
        }

        /// <summary>
        /// Subscribes the eight streams whose payloads are not entity-change pairs: a decimal,
        /// VoidValue markers, single converted entities and a list of users.
        /// </summary>
        private IDisposable SubscribeOnCustomEvents()
        {
            var resources = new CompositeDisposable();
            resources.Add(NotificationService.ChangeSumChanged.Subscribe(OnChangeSumChanged));
            resources.Add(NotificationService.ProductsRemainingAmountsChanged.Subscribe(OnProductsRemainingAmountsChanged));
            resources.Add(NotificationService.QuickMenuUpdated.Subscribe(OnQuickMenuUpdated));
            resources.Add(NotificationService.ProductChanged.Subscribe(OnProductChanged));
            resources.Add(NotificationService.UserSessionChanged.Subscribe(OnUserSessionChanged));
            resources.Add(NotificationService.CurrentUserChanged.Subscribe(OnCurrentUserChanged));
            resources.Add(NotificationService.TerminalsGroupChanged.Subscribe(OnTerminalsGroupChanged));
            resources.Add(NotificationService.RestaurantChanged.Subscribe(OnRestaurantChanged));
            return resources;
        }

        /// <summary>
        /// Converts the user with UserFactory, using OperationService, and maps the event type with
        /// the ToWebApi extension. It pairs the two in the outgoing args type, then serializes and
        /// broadcasts. Every entity-change handler down to OnKitchenOrderChanged follows these same
        /// steps and differs only in factory, contract type and Method string.
        /// </summary>
        private void OnUserChanged(Api.Data.Common.EntityChangedEventArgs<IUser> apiArgs)
        {
            // The unqualified EntityChangedEventArgs resolves through the usings to the outgoing
            // contract type. It is not the fully qualified Api.Data.Common type of the parameter.
            var entityChangedEvent = new EntityChangedEventArgs<User>(Data.UserFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            // The Method string is the JSON-RPC method name on the wire, so renaming it changes
            // what clients receive.
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "UserChanged",
                Params = entityChangedEvent
            });
            // The services are looked up by NotificationsBehavior.Path, and the broadcast goes to
            // every session of that service. The null argument means no completion callback, so
            // the handler returns before delivery finishes.
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Role variant of the entity-change pattern, converted with RoleFactory.
        /// </summary>
        private void OnRoleChanged(Api.Data.Common.EntityChangedEventArgs<IRole> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<Role>(Data.RoleFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "RoleChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Table variant, converted with TableFactory.
        /// </summary>
        private void OnTableChanged(Api.Data.Common.EntityChangedEventArgs<ITable> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<Table>(Data.TableFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "TableChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Restaurant-section variant; the converted contract type comes from the
        /// Organization.Sections data.
        /// </summary>
        private void OnRestaurantSectionChanged(Api.Data.Common.EntityChangedEventArgs<IRestaurantSection> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<RestaurantSection>(Data.RestaurantSectionFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "RestaurantSectionChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Terminal variant, converted with TerminalFactory.
        /// </summary>
        private void OnTerminalChanged(Api.Data.Common.EntityChangedEventArgs<ITerminal> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<Terminal>(Data.TerminalFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "TerminalChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Order-type variant, converted with OrderTypeFactory.
        /// </summary>
        private void OnOrderTypeChanged(Api.Data.Common.EntityChangedEventArgs<IOrderType> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<OrderType>(Data.OrderTypeFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "OrderTypeChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Product-group variant, converted with ProductGroupFactory.
        /// </summary>
        private void OnProductGroupChanged(Api.Data.Common.EntityChangedEventArgs<IProductGroup> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<ProductGroup>(Data.ProductGroupFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "ProductGroupChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Product-category variant, converted with ProductCategoryFactory.
        /// </summary>
        private void OnProductCategoryChanged(Api.Data.Common.EntityChangedEventArgs<IProductCategory> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<ProductCategory>(Data.ProductCategoryFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "ProductCategoryChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Product-scale variant, converted with ProductScaleFactory.
        /// </summary>
        private void OnProductScaleChanged(Api.Data.Common.EntityChangedEventArgs<IProductScale> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<ProductScale>(Data.ProductScaleFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "ProductScaleChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Product-size variant, converted with ProductSizeFactory.
        /// </summary>
        private void OnProductSizeChanged(Api.Data.Common.EntityChangedEventArgs<IProductSize> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<ProductSize>(Data.ProductSizeFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "ProductSizeChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Compound-item-template variant, converted with CompoundItemTemplateFactory.
        /// </summary>
        private void OnCompoundItemTemplateChanged(Api.Data.Common.EntityChangedEventArgs<ICompoundItemTemplate> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<CompoundItemTemplate>(Data.CompoundItemTemplateFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "CompoundItemTemplateChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }


        /// <summary>
        /// Price-category variant, converted with PriceCategoryFactory.
        /// </summary>
        private void OnPriceCategoryChanged(Api.Data.Common.EntityChangedEventArgs<IPriceCategory> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<PriceCategory>(Data.PriceCategoryFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "PriceCategoryChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Kitchen-order variant, converted with KitchenOrderFactory; it is the last handler
        /// subscribed in the entity-change group.
        /// </summary>
        private void OnKitchenOrderChanged(Api.Data.Common.EntityChangedEventArgs<IKitchenOrder> apiArgs)
        {
            var entityChangedEvent = new EntityChangedEventArgs<KitchenOrder>(Data.KitchenOrderFactory.ConvertFrom(apiArgs.Entity, OperationService), apiArgs.EventType.ToWebApi());
            var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
            {
                Method = "KitchenOrderChanged",
                Params = entityChangedEvent
            });
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// The decimal goes straight into Params with no conversion or event type, so clients
        /// receive a bare number.
        /// </summary>
        private void OnChangeSumChanged(decimal apiArgs)
        {
	        var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
	        {
		        Method = "ChangeSumChanged",
		        Params = apiArgs
	        });
	        // Only the custom-event handlers log, and they log the whole serialized payload at
	        // Info level before broadcasting.
	        PluginContext.Log.Info("Notification socket sending: " + webApiArgs);
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// VoidValue carries no data of its own, so this notification's meaning lies entirely in
        /// its Method name.
        /// </summary>
        private void OnProductsRemainingAmountsChanged(VoidValue apiArgs)
        {
	        var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
	        {
		        Method = "ProductsRemainingAmountsChanged",                
		        Params = apiArgs
	        });
	        PluginContext.Log.Info("Notification socket sending: " + webApiArgs);
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Another data-free signal, built the same way as the remaining-amounts notification but
        /// with its own Method name.
        /// </summary>
        private void OnQuickMenuUpdated(VoidValue apiArgs)
        {
	        var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
	        {
		        Method = "QuickMenuUpdated",
		        Params = apiArgs
	        });
	        PluginContext.Log.Info("Notification socket sending: " + webApiArgs);
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// The converted product is sent bare, without an event type. Unlike the entity-change
        /// handlers, clients therefore get no add/update/remove distinction for products.
        /// </summary>
        private void OnProductChanged(IProduct apiArgs)
        {
	        var args = Data.ProductFactory.ConvertFrom(apiArgs, OperationService);
	        var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
	        {
		        Method = "ProductChanged",
		        Params = args
	        });
	        PluginContext.Log.Info("Notification socket sending: " + webApiArgs);
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Converts every user in the list with the same UserFactory used for single users, keeping
        /// list order. ToList completes all conversions before serialization, so a list of two
        /// users is sent as a two-element array and an empty list as an empty array.
        /// </summary>
        private void OnUserSessionChanged(IReadOnlyList<IUser> apiArgs)
        {
	        // Calling ToList here makes sure the conversions run once, before serialization,
	        // rather than lazily while the payload is being written.
	        var args = apiArgs.Select(o => Data.UserFactory.ConvertFrom(o, OperationService)).ToList();
	        var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
	        {
		        Method = "UserSessionChanged",
		        Params = args
	        });
	        PluginContext.Log.Info("Notification socket sending: " + webApiArgs);
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Uses the same conversion as OnUserChanged but sends the user alone, with no event type.
        /// </summary>
        private void OnCurrentUserChanged(IUser apiArgs)
        {
	        var args = Data.UserFactory.ConvertFrom(apiArgs, OperationService);
	        var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
	        {
		        Method = "CurrentUserChanged",
		        Params = args
	        });
	        PluginContext.Log.Info("Notification socket sending: " + webApiArgs);
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Terminals group converted with TerminalsGroupFactory and sent bare.
        /// </summary>
        private void OnTerminalsGroupChanged(ITerminalsGroup apiArgs)
        {
	        var args = Data.TerminalsGroupFactory.ConvertFrom(apiArgs, OperationService);
	        var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
	        {
		        Method = "TerminalsGroupChanged",
		        Params = args
	        });
	        PluginContext.Log.Info("Notification socket sending: " + webApiArgs);
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }

        /// <summary>
        /// Restaurant converted with RestaurantFactory and sent bare; it is the last subscribed
        /// custom event.
        /// </summary>
        private void OnRestaurantChanged(IRestaurant apiArgs)
        {
	        var args = Data.RestaurantFactory.ConvertFrom(apiArgs, OperationService);
	        var webApiArgs = JsonConvert.SerializeObject(new JsonRpcNotification
	        {
		        Method = "RestaurantChanged",
		        Params = args
	        });
	        PluginContext.Log.Info("Notification socket sending: " + webApiArgs);
            WebSocketServer.WebSocketServices[NotificationsBehavior.Path].Sessions.BroadcastAsync(webApiArgs, null);
        }


        /// <summary>
        /// Passed to every factory conversion so that converted data can draw on the operation
        /// service.
        /// </summary>
        private IOperationService OperationService { get; }   
        /// <summary>
        /// Source of all the observables; it is read only while subscribing in the constructor.
        /// </summary>
        private INotificationService NotificationService { get; }
        /// <summary>
        /// Used by every handler to reach the notifications path's sessions at broadcast time.
        /// </summary>
        private WebSocketServer WebSocketServer { get; }

        /// <summary>
        /// All three arguments are checked before anything is assigned or subscribed, so a null
        /// argument throws without leaving live subscriptions.
        /// </summary>
        public NotificationsApi(WebSocketServer webSocketServer, IOperationService operationService, INotificationService notificationService)
        {
            if (webSocketServer == null)
            {
                throw new ArgumentNullException(nameof(webSocketServer));
            }
            if (operationService == null)
            {
                throw new ArgumentNullException(nameof(operationService));
            }
            if (notificationService == null)
            {
                throw new ArgumentNullException(nameof(notificationService));
            }
            // The properties must be assigned before subscribing, because a stream that emits as
            // soon as it is subscribed would call a handler that reads them.
            WebSocketServer = webSocketServer;
            OperationService = operationService;
            NotificationService = notificationService;
            // The two group composites are nested in one composite, so one Dispose call releases
            // all twenty-one subscriptions.
            var resources = new CompositeDisposable();
            resources.Add(SubscribeOnEntityChangedEvents());
            resources.Add(SubscribeOnCustomEvents());
            this.resources = resources;
        }

        /// <summary>
        /// Disposing a CompositeDisposable is idempotent in Rx, so repeated Dispose calls are
        /// harmless. After the first call, the subscribed handlers are no longer invoked by those
        /// streams.
        /// </summary>
        public void Dispose()
        {
            resources.Dispose();
        }
    }
}
