/*
 * Converts a user into the web API contract, copying identity and contact fields such as phone,
 * card, code and tax and insurance numbers, and mapping the user type through its ToWebApi
 * extension.
 */
using System;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class UserFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.User ConvertFrom(IUser source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.User() {
				Id = source.Id,
				Name = source.Name,
				Type = source.Type.ToWebApi(),
				IsSessionOpen = source.IsSessionOpen,
				CellPhone = source.CellPhone,
				Card = source.Card,
				Code = source.Code,
				TaxpayerId = source.TaxpayerId,
				InsuranceNumber = source.InsuranceNumber
			};
		}
	}
}
