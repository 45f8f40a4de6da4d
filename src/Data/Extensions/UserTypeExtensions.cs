/*
 * Copies the Staff, Manager and Admin flags from a front API user type into a web API flag set. It
 * starts from None, so any other bits are dropped.
 */
using Brarovo.Front.Api.WebApiServer.Contracts.Data;

namespace Brarovo.Front.Api.WebApiServer.Data.Extensions
{
	internal static class UserTypeExtensions
	{
		public static UserType ToWebApi(this Front.Api.Data.Security.UserType source)
		{
			UserType result = UserType.None;

			if (source.HasFlag(Brarovo.Front.Api.Data.Security.UserType.Staff)) result |= UserType.Staff;
			if (source.HasFlag(Brarovo.Front.Api.Data.Security.UserType.Manager)) result |= UserType.Manager;
			if (source.HasFlag(Brarovo.Front.Api.Data.Security.UserType.Admin)) result |= UserType.Admin;

			return result;
		}
	}
}
