/*
 * Checks that events raised on the host's NotificationService reach a /notifications client as
 * JSON-RPC notifications, with the event's name as the method. An entity event carries the
 * converted entity and its kind of change; other events carry their value as the bare params. Each
 * test opens its own client through ConnectNotifications, so the server has registered it before
 * the event is raised.
 */
using System;
using System.Threading.Tasks;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Organization.Sections;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brarovo.Front.Api.WebApiServer.Tests {
	[Collection(HostCollection.Name)]
	public sealed class NotificationsTests {
		private readonly HostFixture host;

		public NotificationsTests(HostFixture host) {
			this.host = host;
		}

		[Fact]
		public async Task EntityEvent_ReachesTheClientWithTheConvertedEntityAndTheKindOfChange() {
			var table = PluginContext.Operations.GetTableById(Guid.Parse("00000000-0000-0000-0003-000000000002"));
			using (var client = await host.ConnectNotifications()) {
				host.Notifications.TableChanged.OnNext(new EntityChangedEventArgs<ITable>(table, EntityEventType.Delete));
				var notification = JObject.Parse(await HostFixture.Receive(client));
				Assert.Equal("TableChanged", (string)notification["method"]);
				Assert.Equal("Corner", (string)notification["params"]["Entity"]["Name"]);
				// Delete is expected as the number 2, not as its name.
				Assert.Equal(2, (int)notification["params"]["EventType"]);
			}
		}

		[Fact]
		public async Task OtherEvent_ReachesTheClientWithItsBarePayload_AndIsLogged() {
			using (var client = await host.ConnectNotifications()) {
				host.Notifications.ChangeSumChanged.OnNext(12.50m);
				var notification = await HostFixture.Receive(client);
				Assert.Equal(12.50m, (decimal)JObject.Parse(notification)["params"]);
				// The log line must hold exactly the text the client received.
				Assert.True(host.Log.Has("Notification socket sending: " + notification));
			}
		}
	}
}
