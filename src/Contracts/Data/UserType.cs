/*
 * Flag bits that combine, so Manager | Admin equals 6.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	[Flags]
	public enum UserType {
		None = 0,
		Staff = 1,
		Manager = 2,
		Admin = 4
	}
}
