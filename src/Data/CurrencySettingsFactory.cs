/*
 * Copies a restaurant's currency settings, namely format info, minimum denomination and whether
 * fractions are shown, into the web API contract; RestaurantFactory uses it for its Currency
 * property, and a null source gives null.
 */
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class CurrencySettingsFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.CurrencySettings ConvertFrom(ICurrencySettings source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.CurrencySettings() {
				FormatInfo = source.FormatInfo,
				MinimumDenomination = source.MinimumDenomination,
				ShowFractionalPart = source.ShowFractionalPart
			};
		}
	}
}
