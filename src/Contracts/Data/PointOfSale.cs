/*
 * Settable record whose Conception and CashRegister are nullable Guids, null when not assigned.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class PointOfSale {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public Guid? Conception { get; set; }
		public Guid? CashRegister { get; set; }
	}
}
