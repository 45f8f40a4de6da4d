/*
 * Builds the web API view of a product. Most fields are copied straight from the source, the
 * course and type enums go through ToWebApi extensions, and optional references such as category,
 * scale and template become ids or null. The parent group, included menu sections and disabled
 * sizes are not read from the product itself but looked up through the operation service.
 */
using System;
using System.Linq;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data {
	public sealed class ProductFactory {
		internal static Brarovo.Front.Api.WebApiServer.Contracts.Data.Product ConvertFrom(IProduct source, IOperationService os) {
			if (source == null) {
				return null;
			}
			return new Brarovo.Front.Api.WebApiServer.Contracts.Data.Product() {
				Id = source.Id,
				Name = source.Name,
				FullName = source.FullName,
				Description = source.Description,
				ForeignName = source.ForeignName,
				DescriptionForeign = source.DescriptionForeign,
				KitchenName = source.KitchenName,
				FoodValueFat = source.FoodValueFat,
				FoodValueProtein = source.FoodValueProtein,
				FoodValueCarbohydrate = source.FoodValueCarbohydrate,
				FoodValueCaloricity = source.FoodValueCaloricity,
				Price = source.Price,
				CanSetOpenPrice = source.CanSetOpenPrice,
				DefaultCourse = source.DefaultCourse.ToWebApi(),
				Type = source.Type.ToWebApi(),
				Category = source.Category?.Id,
				IsActive = source.IsActive,
				MenuIndex = source.MenuIndex,
				Number = source.Number,
				ExpirationTime = source.ExpirationTime,
				Scale = source.Scale?.Id,
				Template = source.Template?.Id,
				TaxPercent = source.TaxPercent,
				MeasuringUnitName = source.MeasuringUnitName,
				BackgroundColor = source.BackgroundColor,
				FastCode = source.FastCode,
				FontColor = source.FontColor,
				HasMenuImage = source.HasMenuImage,
				ImmediateCookingStart = source.ImmediateCookingStart,
				Parent = os.TryGetParentByProduct(source)?.Id,
				IncludedInMenuSections = os.GetIncludedInMenuSectionsByProduct(source).Select(x => x.Id).ToList(),
				DisabledSizes = os.GetDisabledSizesByProduct(source).Select(x => x.Id).ToList()
			};
		}
	}
}
