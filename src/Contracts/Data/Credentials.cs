/*
 * Carries only a Guid Id, which is Guid.Empty until set.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class Credentials {
		public Guid Id { get; set; }
	}
}
