/*
 * Converts the restaurant's organization data into the web API contract. Scalar fields are copied,
 * two enum settings go through ToWebApi extensions, and the nested currency settings and detailed
 * legal address are converted by their own factories, which return null when their source is null.
 * Both the plain LegalAddress string and the structured address are kept.
 */
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class RestaurantFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.Restaurant ConvertFrom(IRestaurant source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.Restaurant() {
				DepartmentId = source.DepartmentId,
				DepartmentCode = source.DepartmentCode,
				Name = source.Name,
				Address = source.Address,
				Currency = CurrencySettingsFactory.ConvertFrom(source.Currency, os),
				IsRoundingDownOrderSum = source.IsRoundingDownOrderSum,
				IsRoundingPricePerUnit = source.IsRoundingPricePerUnit,
				OrderTypeFillRequirements = source.OrderTypeFillRequirements.ToWebApi(),
				CanDeleteOrdersOutOfCafeSession = source.CanDeleteOrdersOutOfCafeSession.ToWebApi(),
				UsePersonalRoles = source.UsePersonalRoles,
				CrmId = source.CrmId,
				BraratroUid = source.BraratroUid,
				CompanyName = source.CompanyName,
				LegalName = source.LegalName,
				LegalAddress = source.LegalAddress,
				LegalAddressDetailed = LegalAddressFactory.ConvertFrom(source.LegalAddressDetailed, os),
				TaxId = source.TaxId,
				AccountingReasonCode = source.AccountingReasonCode,
				RegistrationNumber = source.RegistrationNumber,
				DisplayRelativeNumberOfModifiers = source.DisplayRelativeNumberOfModifiers
			};
		}
	}
}
