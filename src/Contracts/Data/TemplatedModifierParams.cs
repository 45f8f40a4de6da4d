/*
 * Settable modifier amounts; Product and ProductGroup are both nullable Guids, so either, both or
 * neither may be set.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class TemplatedModifierParams {
		public Guid? Product { get; set; }
		public Guid? ProductGroup { get; set; }
		public int DefaultAmount { get; set; }
		public int FreeOfChargeAmount { get; set; }
		public int MinimumAmount { get; set; }
		public int MaximumAmount { get; set; }
	}
}
