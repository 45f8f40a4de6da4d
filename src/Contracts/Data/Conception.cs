/*
 * Plain settable record of a Guid Id and two strings.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class Conception {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public string Code { get; set; }
	}
}
