/*
 * Drives the plug-in's operations over JSON-RPC on the shared /operations socket and checks the
 * replies against the sample data that HostFixture loads. Every test goes through the fixture's
 * Call or Result, which send one request and then read one reply. xUnit runs a collection's tests
 * one at a time, so these pairs never interleave on the single socket. The data is shared, so the
 * tests that change it still pass in either order: the personal-session test closes what it opens,
 * and the failing kitchen call compares with statuses it read first. Two tests start their own
 * plug-in and restore PluginContext and the URL afterwards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Brarovo.Front.Api;
using Brarovo.Front.Api.WebApiServer;
using FrontHost;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brarovo.Front.Api.WebApiServer.Tests {
	[Collection(HostCollection.Name)]
	public sealed class OperationsTests {
		/// <summary>
		/// Ids of entities in sample-data.json; the assertions below depend on the values and
		/// relations that file gives them.
		/// </summary>
		private const string Anna = "00000000-0000-0000-0001-000000000001";
		private const string Boris = "00000000-0000-0000-0001-000000000002";
		private const string ManagerRole = "00000000-0000-0000-0002-000000000002";
		private const string FrontGroup = "00000000-0000-0000-0010-000000000001";
		private const string LargeSize = "00000000-0000-0000-0013-000000000003";
		private const string HappyHour = "00000000-0000-0000-0005-000000000001";
		private const string MenuGroup = "00000000-0000-0000-0015-000000000001";
		private const string PizzaGroup = "00000000-0000-0000-0015-000000000002";
		private const string Margherita = "00000000-0000-0000-0016-000000000004";
		private const string Halves = "00000000-0000-0000-0016-000000000005";
		private const string Lemonade = "00000000-0000-0000-0016-000000000006";
		private const string OldSoda = "00000000-0000-0000-0016-000000000007";
		private const string HalvesTemplate = "00000000-0000-0000-0017-000000000001";
		private const string Order17 = "00000000-0000-0000-0018-000000000001";
		private const string ProductItem = "00000000-0000-0000-0019-000000000001";
		private const string CompoundItem = "00000000-0000-0000-0019-000000000002";
		/// <summary>
		/// Which element is which matters: the failing kitchen test passes the first, a modifier,
		/// as a cooking item, and places the compound item among the modifiers.
		/// </summary>
		private static readonly string[] Modifiers = {
			"00000000-0000-0000-0020-000000000001", // of the product item
			"00000000-0000-0000-0020-000000000002", // of the compound item's primary component
			"00000000-0000-0000-0020-000000000003", // of its secondary component
			"00000000-0000-0000-0020-000000000004"  // common to the compound item
		};

		private readonly HostFixture host;

		public OperationsTests(HostFixture host) {
			this.host = host;
		}

		/// <summary>
		/// Turns a JSON list into ids, whether its elements are whole objects with an Id or bare id
		/// strings, so one check serves both kinds of list.
		/// </summary>
		private static string[] Ids(JToken list) {
			return list.Select(e => (string)(e.Type == JTokenType.Object ? e["Id"] : e)).ToArray();
		}

		[Fact]
		public async Task Start_ServesBothPathsAndLogsWhatTheSocketsCarry() {
			// A raw request with id 7 instead of Call, so the exact text can be matched in the
			// log, which holds frames character for character as received and as sent.
			var request = "{\"jsonrpc\":\"2.0\",\"method\":\"GetHostAgentId\",\"params\":[],\"id\":7}";
			await HostFixture.Send(host.Operations, request);
			var reply = await HostFixture.Receive(host.Operations);
			Assert.Equal("00000000-0000-0000-0000-0000000000a1", (string)JObject.Parse(reply)["result"]);
			Assert.True(host.Log.Has("Operations socket received: " + request));
			Assert.True(host.Log.Has("Operations socket sending: " + reply));

			// A throwaway /notifications client; its log line shows that the second path is served
			// too.
			using (var notifications = await HostFixture.Connect(HostFixture.NotificationsPath)) {
				await HostFixture.Send(notifications, "hello");
				await host.Log.WaitFor("Notifications socket received: hello");
			}
			// WaitFor stops polling after ten seconds without failing, so this assertion is what
			// fails the test when the line never comes.
			Assert.True(host.Log.Has("Notifications socket received: hello"));
		}

		[Fact]
		public async Task Dispose_DetachesTheNotificationHandlersAndStopsTheServer() {
			// A second port and a fresh NotificationService keep this plug-in apart from the
			// fixture's, whose server and subscriptions the other tests still need.
			const string url = "ws://127.0.0.1:18788";
			var notifications = new NotificationService();
			var hostNotifications = PluginContext.Notifications;
			PluginContext.Notifications = notifications;
			Environment.SetEnvironmentVariable("WEBAPISERVER_URL", url);
			try {
				var plugin = new WebApiServerPlugin();
				(await HostFixture.Connect(HostFixture.OperationsPath, url)).Dispose();
				Assert.True(notifications.UserChanged.HasObservers && notifications.RestaurantChanged.HasObservers);

				plugin.Dispose();
				Assert.False(notifications.UserChanged.HasObservers || notifications.RestaurantChanged.HasObservers);
				// Once disposed, the server accepts no connection, so ConnectAsync throws.
				await Assert.ThrowsAnyAsync<Exception>(() => HostFixture.Connect(HostFixture.OperationsPath, url));
			} finally {
				// Restored in finally so that, even when an assertion fails, later tests and the
				// fixture see the host's notifications and its URL.
				PluginContext.Notifications = hostNotifications;
				Environment.SetEnvironmentVariable("WEBAPISERVER_URL", HostFixture.Url);
			}
		}

		[Fact]
		public void Start_OnAnAddressInUse_Throws_AndLeavesNoHandlerOnTheHostsEvents() {
			var notifications = new NotificationService();
			var hostNotifications = PluginContext.Notifications;
			PluginContext.Notifications = notifications;
			try {
				// WEBAPISERVER_URL still names the fixture's port, which its plug-in holds, so
				// this plug-in cannot start; no subscription may outlive the failed construction.
				Assert.ThrowsAny<InvalidOperationException>(() => new WebApiServerPlugin());
				Assert.False(notifications.UserChanged.HasObservers || notifications.RestaurantChanged.HasObservers);
			} finally {
				PluginContext.Notifications = hostNotifications;
			}
		}

		[Theory]
		[InlineData("User", Anna)]
		[InlineData("Role", ManagerRole)]
		[InlineData("Table", "00000000-0000-0000-0003-000000000001")]
		[InlineData("RestaurantSection", "00000000-0000-0000-0004-000000000001")]
		[InlineData("TerminalsGroup", FrontGroup)]
		[InlineData("Terminal", "00000000-0000-0000-0009-000000000001")]
		[InlineData("Conception", "00000000-0000-0000-0006-000000000001")]
		[InlineData("PointOfSale", "00000000-0000-0000-0008-000000000001")]
		[InlineData("OrderType", "00000000-0000-0000-0011-000000000001")]
		[InlineData("Product", Margherita)]
		[InlineData("ProductGroup", PizzaGroup)]
		[InlineData("ProductCategory", "00000000-0000-0000-0012-000000000001")]
		[InlineData("ProductScale", "00000000-0000-0000-0014-000000000001")]
		[InlineData("ProductSize", LargeSize)]
		[InlineData("CompoundItemTemplate", HalvesTemplate)]
		[InlineData("PriceCategory", HappyHour)]
		[InlineData("KitchenOrder", Order17)]
		public async Task GetById_AndTryGetById_GiveTheContractObject(string kind, string id) {
			// The method name is built from kind, which must therefore match the operation's name
			// exactly; the id goes as a string and comes back as the result's Id.
			Assert.Equal(id, (string)(await host.Result("Get" + kind + "ById", id))["Id"]);
			Assert.Equal(id, (string)(await host.Result("TryGet" + kind + "ById", id))["Id"]);
		}

		[Fact]
		public async Task GetById_OfAnUnknownId_IsAnErrorReply_WhileTryGetGivesNull() {
			// A fresh Guid is in no list, so OperationService's Get throws EntityNotFoundException
			// built from the id, and the error message must carry it; TryGet must instead give a
			// null result, and Result fails on any error.
			var unknown = Guid.NewGuid().ToString();
			var reply = await host.Call("GetProductById", unknown);
			Assert.Contains(unknown, (string)reply["error"]["message"]);
			Assert.Equal(JTokenType.Null, (await host.Result("TryGetProductById", unknown)).Type);
		}

		[Theory]
		[InlineData("GetUsers", 3)]
		[InlineData("GetRoles", 2)]
		[InlineData("GetTables", 3)]
		[InlineData("GetRestaurantSections", 3)]
		[InlineData("GetTerminalsGroups", 2)]
		[InlineData("GetTerminals", 3)]
		[InlineData("GetOrderTypes", 2)]
		[InlineData("GetDeletedOrderTypes", 1)]
		[InlineData("GetProductGroups", 4)]
		[InlineData("GetProductCategories", 2)]
		[InlineData("GetProductScales", 1)]
		[InlineData("GetProductSizes", 3)]
		[InlineData("GetCompoundItemTemplates", 1)]
		[InlineData("GetPriceCategories", 2)]
		[InlineData("GetKitchenOrders", 1)]
		[InlineData("GetActiveProducts", 6)]
		[InlineData("GetAllProducts", 7)]
		public async Task Lists_GiveTheDatasEntities(string method, int count) {
			// GetOrderTypes and GetDeletedOrderTypes split the three order types by Deleted, 2 and
			// 1; GetActiveProducts keeps those with IsActive, 6 of the 7 that GetAllProducts
			// gives.
			Assert.Equal(count, (await host.Result(method)).Count());
		}

		[Fact]
		public async Task AuthenticateByPin_GivesCredentialsWhoseUserGetUserGives() {
			// "2222" is Boris's PIN in the data; the credentials come back as a JSON object and go
			// back whole as GetUser's argument.
			var credentials = await host.Result("AuthenticateByPin", "2222");
			Assert.Equal(Boris, (string)(await host.Result("GetUser", credentials))["Id"]);
		}

		[Fact]
		public async Task WrongPin_AndUnknownCredentials_AreErrorReplies() {
			// No user has PIN "0000", so OperationService throws; credentials whose Id
			// AuthenticateByPin never issued must fail both for GetUser and for OpenCafeSession.
			Assert.NotNull((await host.Call("AuthenticateByPin", "0000"))["error"]);
			Assert.NotNull((await host.Call("GetUser", new { Id = Guid.NewGuid() }))["error"]);
			Assert.NotNull((await host.Call("OpenCafeSession", new { Id = Guid.NewGuid() }))["error"]);
		}

		[Fact]
		public async Task HostTerminalAndOrganization_AnswerFromTheData() {
			Assert.Equal("00000000-0000-0000-0009-000000000001", (string)(await host.Result("GetHostTerminal"))["Id"]);
			Assert.True((bool)(await host.Result("GetHostTerminalSettings"))["IsMainTerminal"]);
			Assert.Equal(new[] { "00000000-0000-0000-0008-000000000001" }, Ids(await host.Result("GetHostTerminalPointsOfSale")));
			Assert.Equal(FrontGroup, (string)(await host.Result("GetHostTerminalsGroup"))["Id"]);
			// OperationService joins the points of sale of the group's terminals and drops repeats
			// with Distinct; the data leaves two.
			Assert.Equal(2, (await host.Result("GetTerminalsGroupPointsOfSale", FrontGroup)).Count());
			Assert.Equal(2, (await host.Result("GetTerminalsGroupRestaurantSections", FrontGroup)).Count());
			Assert.Equal(2, (await host.Result("GetTerminalsGroupTerminals", FrontGroup)).Count());
			var restaurant = await host.Result("GetHostRestaurant");
			Assert.Equal(0.05m, (decimal)restaurant["Currency"]["MinimumDenomination"]);
			Assert.Equal("Springfield", (string)restaurant["LegalAddressDetailed"]["City"]);
			// Json.NET writes a byte array as base64 text, so the fingerprint is compared as a
			// string.
			Assert.Equal("QnJhcm92byBkZW1vIG9yZ2FuaXphdGlvbg==", (string)await host.Result("GetOrganizationFingerprint"));
			Assert.True((bool)await host.Result("IsDeliveryActive"));
			Assert.False((bool)await host.Result("IsDeliveryConfirmationActive"));
			Assert.True((bool)await host.Result("IsMultiCashRegisterConfiguration"));
		}

		[Fact]
		public async Task ProductsAndGroups_ComeWithTheirRelations() {
			var product = await host.Result("GetProductById", Margherita);
			// Relations arrive as ids: Parent is the group's id, not a nested object.
			Assert.Equal(PizzaGroup, (string)product["Parent"]);
			Assert.Equal(2, product["IncludedInMenuSections"].Count());
			Assert.Equal(new[] { "00000000-0000-0000-0013-000000000001" }, Ids((await host.Result("GetProductById", Halves))["DisabledSizes"]));
			var group = await host.Result("GetProductGroupById", PizzaGroup);
			Assert.Equal(MenuGroup, (string)group["Parent"]);
			// Order matters: OperationService lists a group's child products in the order of the
			// data's product list.
			Assert.Equal(new[] { Margherita, Halves }, Ids(group["ChildProducts"]));
			// Three of the four groups have MenuGroup as their Parent.
			Assert.Equal(3, (await host.Result("GetProductGroupById", MenuGroup))["ChildGroups"].Count());
		}

		[Fact]
		public async Task Modifiers_OfProductsAndTemplates() {
			// OperationService ignores the price category, so null and HappyHour reach the same
			// lists; a modifier's Product arrives as an id.
			Assert.Equal("00000000-0000-0000-0016-000000000001", (string)(await host.Result("GetSimpleModifiers", Margherita, null))[0]["Product"]);
			Assert.Equal(2, (await host.Result("GetGroupModifiers", Margherita, HappyHour))[0]["Items"].Count());
			Assert.Single(await host.Result("GetCommonSimpleModifiers", HalvesTemplate, null));
			Assert.Single((await host.Result("GetCommonGroupModifiers", HalvesTemplate, null))[0]["Items"]);
			Assert.Equal("00000000-0000-0000-0016-000000000002", (string)(await host.Result("GetSplittableSimpleModifiers", HalvesTemplate, null))[0]["Product"]);
			Assert.Equal("00000000-0000-0000-0016-000000000003", (string)(await host.Result("GetSplittableGroupModifiers", HalvesTemplate, null))[0]["Items"][0]["Product"]);
		}

		[Fact]
		public async Task MenuImagesRemainingAmountsRestrictionsSizesAndPrices() {
			// A missing image comes back as a null result, not an error, so Result accepts it.
			Assert.Equal("iVBORw0KGgoAAAANSUhEUg==", (string)await host.Result("TryGetProductMenuImage", Margherita));
			Assert.Equal(JTokenType.Null, (await host.Result("TryGetProductMenuImage", Lemonade)).Type);
			Assert.Equal("iVBORw0KGgo=", (string)await host.Result("TryGetProductGroupMenuImage", MenuGroup));
			// Only products with a RemainingAmount are included; the dictionary keyed by product
			// arrives as a JSON object keyed by product id, hence amounts[Margherita].
			var amounts = (JObject)await host.Result("GetProductsRemainingAmounts");
			Assert.Equal(12m, (decimal)amounts[Margherita]);
			Assert.Equal(40m, (decimal)amounts[Lemonade]);
			Assert.True((bool)await host.Result("IsProductSellingRestricted", OldSoda));
			Assert.False((bool)await host.Result("IsProductSellingRestricted", Lemonade));
			// A price entry must match size and category together; with neither given, 8.00 is the
			// product's own Price when no entry matches, while Large with HappyHour picks the 9.50
			// entry; the pricing time is ignored.
			Assert.Equal(8.00m, (decimal)await host.Result("GetPrice", Margherita, null, null, DateTime.Now));
			Assert.Equal(9.50m, (decimal)await host.Result("GetPrice", Margherita, LargeSize, HappyHour, DateTime.Now));
			Assert.Equal(3, (await host.Result("GetProductScaleSizes", "00000000-0000-0000-0014-000000000001")).Count());
			Assert.Equal(2, (await host.Result("GetIncludedInMenuSectionsByProduct", Margherita)).Count());
		}

		[Fact]
		public async Task Messages_ReachTheHostWithTheirSender() {
			await host.Result("AddErrorMessage", "Printer offline", "tests", null);
			// The timeout goes as a TimeSpan string or null and is ignored; each message is logged
			// as its kind, the sender and the text.
			await host.Result("AddWarningMessage", "Paper low", "tests", "00:00:05");
			await host.Result("AddNotificationMessage", "Order ready", "tests", null);
			Assert.True(host.Log.Has("Error message from tests: Printer offline"));
			Assert.True(host.Log.Has("Warning message from tests: Paper low"));
			Assert.True(host.Log.Has("Notification message from tests: Order ready"));
		}

		[Fact]
		public async Task CafeSession_OpensAndClosesWithCredentials() {
			var credentials = await host.Result("AuthenticateByPin", "2222");
			await host.Result("OpenCafeSession", credentials);
			Assert.True((bool)await host.Result("IsAllCafeSessionsOpen"));
			Assert.False((bool)await host.Result("IsAllCafeSessionsClosed"));
			await host.Result("CloseCafeSession", credentials);
			Assert.False((bool)await host.Result("IsAllCafeSessionsOpen"));
			Assert.True((bool)await host.Result("IsAllCafeSessionsClosed"));
		}

		[Fact]
		public async Task PersonalSessionsAndRoles() {
			var credentials = await host.Result("AuthenticateByPin", "2222");
			// Boris's credentials open Anna's session under ManagerRole; true needs her session to
			// start closed, since nothing changing gives false, and the close below puts it back.
			Assert.True((bool)await host.Result("OpenPersonalSession", credentials, ManagerRole, Anna));
			Assert.True((bool)(await host.Result("GetUserById", Anna))["IsSessionOpen"]);
			Assert.True((bool)await host.Result("ClosePersonalSession", credentials, Anna));
			Assert.False((bool)(await host.Result("GetUserById", Anna))["IsSessionOpen"]);
			// Boris has two roles in the data; GetCurrentUser answers the data's current user,
			// Anna.
			Assert.Equal(2, (await host.Result("GetUserRoles", Boris)).Count());
			Assert.Equal(Anna, (string)(await host.Result("GetCurrentUser"))["Id"]);
			Assert.Equal(ManagerRole, (string)(await host.Result("GetStrictAccordanceToScheduleUserRole", Boris))["Id"]);
		}

		private async Task<string[]> Statuses() {
			// Collects the ProcessingStatus of both items and of the four modifiers: those of the
			// product item, of each component of the compound item, and its common ones.
			var items = (await host.Result("GetKitchenOrderById", Order17))["Items"];
			var modifiers = items[0]["Modifiers"].Concat(items[1]["PrimaryComponent"]["Modifiers"])
				.Concat(items[1]["SecondaryComponent"]["Modifiers"]).Concat(items[1]["CommonModifiers"]);
			// Statuses are read as text, so a numeric status comes out as "3".
			return items.Concat(modifiers).Select(i => (string)i["ProcessingStatus"]).ToArray();
		}

		[Fact]
		public async Task ChangeKitchenOrderItemsProcessingStatus_SetsTheNamedCookingItemsAndModifiers() {
			// Sets all six to 3; true needs at least one of them not already at 3, since a call
			// that changes nothing gives false.
			Assert.True((bool)await host.Result("ChangeKitchenOrderItemsProcessingStatus", Order17, new[] { ProductItem, CompoundItem }, Modifiers, 3));
			Assert.All(await Statuses(), status => Assert.Equal("3", status));
		}

		[Fact]
		public async Task ChangeKitchenOrderItemsProcessingStatus_WithAnIdThatTheOrderLacks_NamesIt_AndChangesNothing() {
			var before = await Statuses();
			// A modifier's id among the cooking items must fail and be named in the message; so
			// must the compound item's id among the modifiers.
			var reply = await host.Call("ChangeKitchenOrderItemsProcessingStatus", Order17, new[] { ProductItem, Modifiers[0] }, new string[0], 5);
			Assert.Contains(Modifiers[0], (string)reply["error"]["message"]);
			reply = await host.Call("ChangeKitchenOrderItemsProcessingStatus", Order17, new[] { ProductItem }, new[] { Modifiers[3], CompoundItem }, 5);
			Assert.Contains(CompoundItem, (string)reply["error"]["message"]);
			// ProductItem was valid in both calls, yet its status must be unchanged too: a failing
			// call may change none of the items.
			Assert.Equal(before, await Statuses());
		}
	}
}
