/*
 * Restaurant.Currency's type: a format string, a decimal minimum denomination, and a flag.
 */
namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class CurrencySettings {
		public string FormatInfo { get; set; }
		public decimal MinimumDenomination { get; set; }
		public bool ShowFractionalPart { get; set; }
	}
}
