/*
 * Settable price category record; Deleted and CanApplyManually are plain flags, false until set.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class PriceCategory {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public bool Deleted { get; set; }
		public string Code { get; set; }
		public bool CanApplyManually { get; set; }
	}
}
