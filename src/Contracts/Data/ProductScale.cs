/*
 * Scale record; DefaultSize is a nullable Guid, null when not set.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class ProductScale {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public Guid? DefaultSize { get; set; }
	}
}
