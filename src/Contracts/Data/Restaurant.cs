/*
 * Settable restaurant record holding currency settings, rounding flags, two enum options and legal
 * data. The address comes twice, as the flat LegalAddress string and as the LegalAddressDetailed
 * object, and nothing here keeps the two in step.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class Restaurant {
		public Guid DepartmentId { get; set; }
		public string DepartmentCode { get; set; }
		public string Name { get; set; }
		public string Address { get; set; }
		/// <summary>
		/// Currency is a reference to CurrencySettings and stays null until set.
		/// </summary>
		public CurrencySettings Currency { get; set; }
		public bool IsRoundingDownOrderSum { get; set; }
		public bool IsRoundingPricePerUnit { get; set; }
		public OrderTypeFillRequirements OrderTypeFillRequirements { get; set; }
		public CanDeleteOrdersOutOfCafeSession CanDeleteOrdersOutOfCafeSession { get; set; }
		public bool UsePersonalRoles { get; set; }
		public string CrmId { get; set; }
		public string BraratroUid { get; set; }
		public string CompanyName { get; set; }
		public string LegalName { get; set; }
		public string LegalAddress { get; set; }
		public LegalAddress LegalAddressDetailed { get; set; }
		public string TaxId { get; set; }
		public string AccountingReasonCode { get; set; }
		public string RegistrationNumber { get; set; }
		public bool DisplayRelativeNumberOfModifiers { get; set; }
	}
}
