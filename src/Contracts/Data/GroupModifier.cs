/*
 * Settable group modifier record: ProductGroup is a Guid, Items lists ChildModifier entries and is
 * null until assigned, and the amounts accept any int.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class GroupModifier {
		public Guid ProductGroup { get; set; }
		public IReadOnlyList<ChildModifier> Items { get; set; }
		public int MinimumAmount { get; set; }
		public int MaximumAmount { get; set; }
		public int FreeOfChargeAmount { get; set; }
		public int MenuIndex { get; set; }
	}
}
