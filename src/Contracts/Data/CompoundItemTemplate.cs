/*
 * Settable template record; Scale is a nullable Guid, while an unset Id stays Guid.Empty.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class CompoundItemTemplate {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public bool AllowProductsCombining { get; set; }
		public Guid? Scale { get; set; }
	}
}
