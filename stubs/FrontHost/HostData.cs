// Stand-in for the host: its data, read from a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace FrontHost {
	/// <summary>
	/// The host's data. In the file an entity is written once with a "$id" name and referred to
	/// after that as {"$ref": name}, so a kind comes after the kinds that it refers to.
	/// </summary>
	public sealed class HostData {
		public Guid HostAgentId { get; set; }
		public byte[] OrganizationFingerprint { get; set; }
		public bool IsDeliveryActive { get; set; }
		public bool IsDeliveryConfirmationActive { get; set; }
		public bool IsMultiCashRegisterConfiguration { get; set; }
		public List<Role> Roles { get; set; } = new List<Role>();
		public List<User> Users { get; set; } = new List<User>();
		public List<Table> Tables { get; set; } = new List<Table>();
		public List<RestaurantSection> RestaurantSections { get; set; } = new List<RestaurantSection>();
		public List<PriceCategory> PriceCategories { get; set; } = new List<PriceCategory>();
		public List<Conception> Conceptions { get; set; } = new List<Conception>();
		public List<CashRegister> CashRegisters { get; set; } = new List<CashRegister>();
		public List<PointOfSale> PointsOfSale { get; set; } = new List<PointOfSale>();
		public List<Terminal> Terminals { get; set; } = new List<Terminal>();
		public List<TerminalsGroup> TerminalsGroups { get; set; } = new List<TerminalsGroup>();
		public List<OrderType> OrderTypes { get; set; } = new List<OrderType>();
		public List<ProductCategory> ProductCategories { get; set; } = new List<ProductCategory>();
		public List<ProductSize> ProductSizes { get; set; } = new List<ProductSize>();
		public List<ProductScale> ProductScales { get; set; } = new List<ProductScale>();
		public List<ProductGroup> ProductGroups { get; set; } = new List<ProductGroup>();
		public List<Product> Products { get; set; } = new List<Product>();
		public List<CompoundItemTemplate> CompoundItemTemplates { get; set; } = new List<CompoundItemTemplate>();
		public List<KitchenOrder> KitchenOrders { get; set; } = new List<KitchenOrder>();
		public Terminal HostTerminal { get; set; }
		public HostTerminalSettings HostTerminalSettings { get; set; }
		public Restaurant Restaurant { get; set; }
		public User CurrentUser { get; set; }

		public static HostData Load(string path) {
			return JsonConvert.DeserializeObject<HostData>(File.ReadAllText(path),
				new JsonSerializerSettings { ContractResolver = new EntityResolver() });
		}

		/// <summary>Reads a property of a host interface type (IProduct) as its in-memory class (Product).</summary>
		private sealed class EntityResolver : DefaultContractResolver {
			protected override JsonContract CreateContract(Type objectType) {
				var entityType = objectType.IsInterface ? typeof(Entity).Assembly.GetType("FrontHost." + objectType.Name.Substring(1)) : null;
				return base.CreateContract(entityType ?? objectType);
			}
		}
	}
}
