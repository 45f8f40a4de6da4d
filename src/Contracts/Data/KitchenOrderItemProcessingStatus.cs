/*
 * Seven states numbered from zero; an unset status reads Undefined.
 */
namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public enum KitchenOrderItemProcessingStatus {
		Undefined,
		HasBeenSent,
		InProgress,
		Cooked,
		Served,
		MarkedToBeShown,
		RequireAttention
	}
}
