/*
 * Section record whose Tables list holds Guids and is null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class RestaurantSection {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public IReadOnlyList<Guid> Tables { get; set; }
	}
}
