using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	/// <summary>A cooking item of a kitchen order: a KitchenOrderProductItem or a KitchenOrderCompoundItem.</summary>
	public interface IKitchenOrderCookingItem {
		Guid Id { get; }
	}
}
