// Stand-in for the host: fires its events from console lines, such as "TableChanged Update <id>".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Subjects;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Common;

namespace FrontHost {
	public sealed class EventConsole {
		private readonly Dictionary<string, Action<string[]>> events = new Dictionary<string, Action<string[]>>();

		public EventConsole(OperationService operations, NotificationService notifications) {
			EntityEvent("UserChanged", notifications.UserChanged, operations.GetUserById);
			EntityEvent("RoleChanged", notifications.RoleChanged, operations.GetRoleById);
			EntityEvent("TableChanged", notifications.TableChanged, operations.GetTableById);
			EntityEvent("RestaurantSectionChanged", notifications.RestaurantSectionChanged, operations.GetRestaurantSectionById);
			EntityEvent("TerminalChanged", notifications.TerminalChanged, operations.GetTerminalById);
			EntityEvent("OrderTypeChanged", notifications.OrderTypeChanged, operations.GetOrderTypeById);
			EntityEvent("ProductGroupChanged", notifications.ProductGroupChanged, operations.GetProductGroupById);
			EntityEvent("ProductCategoryChanged", notifications.ProductCategoryChanged, operations.GetProductCategoryById);
			EntityEvent("ProductScaleChanged", notifications.ProductScaleChanged, operations.GetProductScaleById);
			EntityEvent("ProductSizeChanged", notifications.ProductSizeChanged, operations.GetProductSizeById);
			EntityEvent("CompoundItemTemplateChanged", notifications.CompoundItemTemplateChanged, operations.GetCompoundItemTemplateById);
			EntityEvent("PriceCategoryChanged", notifications.PriceCategoryChanged, operations.GetPriceCategoryById);
			EntityEvent("KitchenOrderChanged", notifications.KitchenOrderChanged, operations.GetKitchenOrderById);
			events["ChangeSumChanged"] = args => notifications.ChangeSumChanged.OnNext(decimal.Parse(args[0], CultureInfo.InvariantCulture));
			events["ProductsRemainingAmountsChanged"] = args => notifications.ProductsRemainingAmountsChanged.OnNext(new VoidValue());
			events["QuickMenuUpdated"] = args => notifications.QuickMenuUpdated.OnNext(new VoidValue());
			events["ProductChanged"] = args => notifications.ProductChanged.OnNext(operations.GetProductById(Guid.Parse(args[0])));
			events["TerminalsGroupChanged"] = args => notifications.TerminalsGroupChanged.OnNext(operations.GetTerminalsGroupById(Guid.Parse(args[0])));
			events["RestaurantChanged"] = args => notifications.RestaurantChanged.OnNext(operations.GetHostRestaurant());
			events["UserSessionChanged"] = args => notifications.UserSessionChanged.OnNext(operations.UsersWithOpenSession());
			events["CurrentUserChanged"] = args => {
				operations.Data.CurrentUser = (User)operations.GetUserById(Guid.Parse(args[0]));
				notifications.CurrentUserChanged.OnNext(operations.Data.CurrentUser);
			};
		}

		/// <summary>An entity event: "&lt;name&gt; Create|Update|Delete &lt;id&gt;".</summary>
		private void EntityEvent<T>(string name, Subject<EntityChangedEventArgs<T>> subject, Func<Guid, T> find) {
			events[name] = args => {
				var eventType = (EntityEventType)Enum.Parse(typeof(EntityEventType), args[0]);
				subject.OnNext(new EntityChangedEventArgs<T>(find(Guid.Parse(args[1])), eventType));
			};
		}

		/// <summary>Fires the event that the line names; a line that can't be read is reported, and nothing fires.</summary>
		public void Fire(string line) {
			var words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				return;
			}
			try {
				Action<string[]> fire;
				if (!events.TryGetValue(words[0], out fire)) {
					throw new ArgumentException("no event is named " + words[0]);
				}
				fire(words.Skip(1).ToArray());
			} catch (Exception e) {
				Console.WriteLine("Can't fire \"" + line + "\": " + e.Message);
			}
		}
	}
}
