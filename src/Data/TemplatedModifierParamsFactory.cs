/*
 * Converts templated modifier parameters into the web API contract. Unlike the child and simple
 * modifier factories, both the product and the product group are optional here, so either id may
 * be null, while the amount fields are copied unchanged.
 */
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class TemplatedModifierParamsFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.TemplatedModifierParams ConvertFrom(ITemplatedModifierParams source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.TemplatedModifierParams() {
				Product = source.Product?.Id,
				ProductGroup = source.ProductGroup?.Id,
				DefaultAmount = source.DefaultAmount,
				FreeOfChargeAmount = source.FreeOfChargeAmount,
				MinimumAmount = source.MinimumAmount,
				MaximumAmount = source.MaximumAmount
			};
		}
	}
}
