/*
 * Four options numbered 0 to 3; Default is the unset value.
 */
namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public enum OrderTypeFillRequirements {
		Default,
		DeliveryFields,
		LoyaltyMessage,
		DeliveryAndLoyalty
	}
}
