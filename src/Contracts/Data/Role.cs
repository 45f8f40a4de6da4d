/*
 * A Guid Id with a Name; nothing else is carried.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class Role {
		public Guid Id { get; set; }
		public string Name { get; set; }
	}
}
