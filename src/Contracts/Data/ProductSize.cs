/*
 * Settable size record with a Name, a separate KitchenName and an int MenuIndex.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class ProductSize {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public string KitchenName { get; set; }
		public int MenuIndex { get; set; }
	}
}
