/*
 * Settable record of a terminal Guid, a main-terminal flag and a culture string.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class HostTerminalSettings {
		public Guid Id { get; set; }
		public bool IsMainTerminal { get; set; }
		public string Culture { get; set; }
	}
}
