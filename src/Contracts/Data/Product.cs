/*
 * Settable menu product record of names, nutrition values, price and display settings, with links
 * kept as Guids. Category, Scale, Template and Parent are nullable, while IncludedInMenuSections
 * and DisabledSizes are Guid lists that stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class Product {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public string FullName { get; set; }
		public string Description { get; set; }
		public string ForeignName { get; set; }
		public string DescriptionForeign { get; set; }
		public string KitchenName { get; set; }
		public decimal FoodValueFat { get; set; }
		public decimal FoodValueProtein { get; set; }
		public decimal FoodValueCarbohydrate { get; set; }
		public decimal FoodValueCaloricity { get; set; }
		public decimal Price { get; set; }
		public bool CanSetOpenPrice { get; set; }
		public OrderItemCourse DefaultCourse { get; set; }
		/// <summary>
		/// Type defaults to ProductType.Compound, its first member, when it is never set.
		/// </summary>
		public ProductType Type { get; set; }
		public Guid? Category { get; set; }
		public bool IsActive { get; set; }
		public int MenuIndex { get; set; }
		public string Number { get; set; }
		/// <summary>
		/// ExpirationTime and TaxPercent are nullable, so null is a value distinct from
		/// TimeSpan.Zero or a tax of 0.
		/// </summary>
		public TimeSpan? ExpirationTime { get; set; }
		public Guid? Scale { get; set; }
		public Guid? Template { get; set; }
		public decimal? TaxPercent { get; set; }
		public string MeasuringUnitName { get; set; }
		public string BackgroundColor { get; set; }
		public string FastCode { get; set; }
		public string FontColor { get; set; }
		public bool HasMenuImage { get; set; }
		public bool ImmediateCookingStart { get; set; }
		public Guid? Parent { get; set; }
		public IReadOnlyList<Guid> IncludedInMenuSections { get; set; }
		public IReadOnlyList<Guid> DisabledSizes { get; set; }
	}
}
