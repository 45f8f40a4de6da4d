/*
 * Option type of Restaurant.CanDeleteOrdersOutOfCafeSession; its members number 0 to 2, and Denied
 * is the default.
 */
namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public enum CanDeleteOrdersOutOfCafeSession {
		Denied,
		Enabled,
		Limited
	}
}
