/*
 * Converts a compound item template into its web API contract, copying id, name and the combining
 * flag and reducing the optional scale to its id.
 */
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class CompoundItemTemplateFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.CompoundItemTemplate ConvertFrom(ICompoundItemTemplate source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.CompoundItemTemplate() {
				Id = source.Id,
				Name = source.Name,
				AllowProductsCombining = source.AllowProductsCombining,
				Scale = source.Scale?.Id
			};
		}
	}
}
