/*
 * Settable record for one entry of GroupModifier.Items; Product is a Guid, and the amount
 * properties accept any int without cross-checks.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class ChildModifier {
		public Guid Product { get; set; }
		public int DefaultAmount { get; set; }
		public bool HideIfDefaultAmount { get; set; }
		public int MinimumAmount { get; set; }
		public int MaximumAmount { get; set; }
		public int FreeOfChargeAmount { get; set; }
		public bool AmountIndependentOfParentAmount { get; set; }
	}
}
