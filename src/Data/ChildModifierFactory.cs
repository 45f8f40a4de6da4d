/*
 * Maps an assortment child modifier onto the web API contract, replacing the referenced product
 * with its id and copying the amount limits and flags unchanged; GroupModifierFactory calls it for
 * each item of a group.
 */
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class ChildModifierFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.ChildModifier ConvertFrom(IChildModifier source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.ChildModifier() {
				Product = source.Product.Id,
				DefaultAmount = source.DefaultAmount,
				HideIfDefaultAmount = source.HideIfDefaultAmount,
				MinimumAmount = source.MinimumAmount,
				MaximumAmount = source.MaximumAmount,
				FreeOfChargeAmount = source.FreeOfChargeAmount,
				AmountIndependentOfParentAmount = source.AmountIndependentOfParentAmount
			};
		}
	}
}
