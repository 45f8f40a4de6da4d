/*
 * Converts a group modifier into its web API contract, replacing the product group with its id and
 * converting every child item through ChildModifierFactory with the same operation service.
 */
using System.Linq;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class GroupModifierFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.GroupModifier ConvertFrom(IGroupModifier source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.GroupModifier() {
				ProductGroup = source.ProductGroup.Id,
				Items = source.Items.Select(x => ChildModifierFactory.ConvertFrom(x, os)).ToList(),
				MinimumAmount = source.MinimumAmount,
				MaximumAmount = source.MaximumAmount,
				FreeOfChargeAmount = source.FreeOfChargeAmount,
				MenuIndex = source.MenuIndex
			};
		}
	}
}
