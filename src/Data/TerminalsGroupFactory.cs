/*
 * Converts a terminals group into the web API contract, copying its flags and course limit and
 * reducing the price category, default table and main terminal to ids; each of those references is
 * optional and becomes null when absent.
 */
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class TerminalsGroupFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.TerminalsGroup ConvertFrom(ITerminalsGroup source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.TerminalsGroup() {
				Id = source.Id,
				Name = source.Name,
				ServicePrintOnOrderExit = source.ServicePrintOnOrderExit,
				AskCashierForMultiCashRegisterPayment = source.AskCashierForMultiCashRegisterPayment,
				PriceCategory = source.PriceCategory?.Id,
				MaxCourseNumber = source.MaxCourseNumber,
				IsTabMode = source.IsTabMode,
				DefaultTable = source.DefaultTable?.Id,
				MainTerminal = source.MainTerminal?.Id
			};
		}
	}
}
