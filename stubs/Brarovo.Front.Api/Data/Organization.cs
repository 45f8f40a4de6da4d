// Stand-in for the host's API (Brarovo.Front.Api), which can't be had: only the members that the plug-in calls.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.DataTransferObjects;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization.Sections;

namespace Brarovo.Front.Api.Data.Organization {
	[Flags]
	public enum OrderServiceTypes {
		None = 0,
		GuestTable = 1,
		DeliveryCourier = 2,
		DeliveryByClient = 4
	}

	public enum OrderTypeFillRequirements {
		Default,
		DeliveryFields,
		LoyaltyMessage,
		DeliveryAndLoyalty
	}

	public enum CanDeleteOrdersOutOfCafeSession {
		Denied,
		Enabled,
		Limited
	}

	public interface IConception {
		Guid Id { get; }
		string Name { get; }
		string Code { get; }
	}

	public interface ICashRegister {
		Guid Id { get; }
	}

	public interface IPointOfSale {
		Guid Id { get; }
		string Name { get; }
		IConception Conception { get; }
		ICashRegister CashRegister { get; }
	}

	public interface ITerminal {
		Guid Id { get; }
		string Name { get; }
	}

	public interface ITerminalsGroup {
		Guid Id { get; }
		string Name { get; }
		bool ServicePrintOnOrderExit { get; }
		bool AskCashierForMultiCashRegisterPayment { get; }
		IPriceCategory PriceCategory { get; }
		int MaxCourseNumber { get; }
		bool IsTabMode { get; }
		ITable DefaultTable { get; }
		ITerminal MainTerminal { get; }
	}

	public interface IHostTerminalSettings {
		Guid Id { get; }
		bool IsMainTerminal { get; }
		string Culture { get; }
	}

	public interface IOrderType {
		Guid Id { get; }
		string Name { get; }
		OrderServiceTypes OrderServiceType { get; }
		bool IsDefaultForServiceType { get; }
		bool IsActive { get; }
	}

	public interface ICurrencySettings {
		string FormatInfo { get; }
		decimal MinimumDenomination { get; }
		bool ShowFractionalPart { get; }
	}

	public interface IRestaurant {
		Guid DepartmentId { get; }
		string DepartmentCode { get; }
		string Name { get; }
		string Address { get; }
		ICurrencySettings Currency { get; }
		bool IsRoundingDownOrderSum { get; }
		bool IsRoundingPricePerUnit { get; }
		OrderTypeFillRequirements OrderTypeFillRequirements { get; }
		CanDeleteOrdersOutOfCafeSession CanDeleteOrdersOutOfCafeSession { get; }
		bool UsePersonalRoles { get; }
		string CrmId { get; }
		string BraratroUid { get; }
		string CompanyName { get; }
		string LegalName { get; }
		string LegalAddress { get; }
		LegalAddress LegalAddressDetailed { get; }
		string TaxId { get; }
		string AccountingReasonCode { get; }
		string RegistrationNumber { get; }
		bool DisplayRelativeNumberOfModifiers { get; }
	}
}

namespace Brarovo.Front.Api.Data.Organization.Sections {
	public interface ITable {
		Guid Id { get; }
		int Number { get; }
		string Name { get; }
		int SeatingCapacity { get; }
		bool IsActive { get; }
	}

	public interface IRestaurantSection {
		Guid Id { get; }
		string Name { get; }
		IReadOnlyList<ITable> Tables { get; }
	}
}
