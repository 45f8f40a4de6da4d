/*
 * Settable terminal group record; PriceCategory, DefaultTable and MainTerminal are nullable Guids,
 * and MaxCourseNumber is a plain int with no bound checked here.
 */
using System;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class TerminalsGroup {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public bool ServicePrintOnOrderExit { get; set; }
		public bool AskCashierForMultiCashRegisterPayment { get; set; }
		public Guid? PriceCategory { get; set; }
		public int MaxCourseNumber { get; set; }
		public bool IsTabMode { get; set; }
		public Guid? DefaultTable { get; set; }
		public Guid? MainTerminal { get; set; }
	}
}
