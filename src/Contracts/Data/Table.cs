/*
 * Settable table record; Number and SeatingCapacity are ints, and IsActive is false until set.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class Table {
		public Guid Id { get; set; }
		public int Number { get; set; }
		public string Name { get; set; }
		public int SeatingCapacity { get; set; }
		public bool IsActive { get; set; }
	}
}
