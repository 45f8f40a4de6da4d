// Stand-in for the host's API (Brarovo.Front.Api), which can't be had: only the members that the plug-in calls.
using System;

namespace Brarovo.Front.Api.Data.Security {
	[Flags]
	public enum UserType {
		None = 0,
		Staff = 1,
		Manager = 2,
		Admin = 4
	}

	public interface ICredentials {
		Guid Id { get; }
	}

	public interface IRole {
		Guid Id { get; }
		string Name { get; }
	}

	public interface IUser {
		Guid Id { get; }
		string Name { get; }
		UserType Type { get; }
		bool IsSessionOpen { get; }
		string CellPhone { get; }
		string Card { get; }
		string Code { get; }
		string TaxpayerId { get; }
		string InsuranceNumber { get; }
	}
}
