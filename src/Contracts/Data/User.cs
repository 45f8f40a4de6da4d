/*
 * Settable user record; Type is a UserType flags value, so one user can be Staff and Manager at
 * once (value 3).
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class User {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public UserType Type { get; set; }
		public bool IsSessionOpen { get; set; }
		public string CellPhone { get; set; }
		public string Card { get; set; }
		public string Code { get; set; }
		public string TaxpayerId { get; set; }
		public string InsuranceNumber { get; set; }
	}
}
