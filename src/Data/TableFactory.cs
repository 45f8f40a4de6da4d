/*
 * Converts a table into the web API contract, copying id, number, name, seating capacity and the
 * active flag; inactive tables are passed through with the flag set.
 */
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class TableFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.Table ConvertFrom(ITable source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.Table() {
				Id = source.Id,
				Number = source.Number,
				Name = source.Name,
				SeatingCapacity = source.SeatingCapacity,
				IsActive = source.IsActive
			};
		}
	}
}
