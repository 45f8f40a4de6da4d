/*
 * Bit flags that combine: GuestTable | DeliveryByClient is 5.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	[Flags]
	public enum OrderServiceTypes {
		None = 0,
		GuestTable = 1,
		DeliveryCourier = 2,
		DeliveryByClient = 4
	}
}
