/*
 * Converts a simple modifier to the web API contract, replacing its product with the product id
 * and copying the amount limits, free amount, independence flag and menu index unchanged.
 */
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class SimpleModifierFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.SimpleModifier ConvertFrom(ISimpleModifier source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.SimpleModifier() {
				Product = source.Product.Id,
				MinimumAmount = source.MinimumAmount,
				MaximumAmount = source.MaximumAmount,
				DefaultAmount = source.DefaultAmount,
				FreeOfChargeAmount = source.FreeOfChargeAmount,
				AmountIndependentOfParentAmount = source.AmountIndependentOfParentAmount,
				MenuIndex = source.MenuIndex
			};
		}
	}
}
