/*
 * Settable order type record; OrderServiceType is a flags value, so one type may combine several
 * services.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class OrderType {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public OrderServiceTypes OrderServiceType { get; set; }
		public bool IsDefaultForServiceType { get; set; }
		public bool IsActive { get; set; }
	}
}
