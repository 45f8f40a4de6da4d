/*
 * Comment text plus a Deleted flag, both freely settable.
 */
namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class KitchenOrderCookingItemComment {
		public string Comment { get; set; }
		public bool Deleted { get; set; }
	}
}
