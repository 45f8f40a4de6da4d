/*
 * Settable modifier record for a single product Guid; the four amount ints and MenuIndex take any
 * value, with no range checks.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class SimpleModifier {
		public Guid Product { get; set; }
		public int MinimumAmount { get; set; }
		public int MaximumAmount { get; set; }
		public int DefaultAmount { get; set; }
		public int FreeOfChargeAmount { get; set; }
		public bool AmountIndependentOfParentAmount { get; set; }
		public int MenuIndex { get; set; }
	}
}
