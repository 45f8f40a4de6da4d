/*
 * Maps the assortment product type onto the web API contract enum, with one case for each of the
 * nine named members from Compound through Item.
 */
using Brarovo.Front.Api.WebApiServer.Contracts.Data;

namespace Brarovo.Front.Api.WebApiServer.Data.Extensions
{
    internal static class ProductTypeExtensions
    {
        /// <summary>
        /// Each case matches by name, so for the named members the contract enum's numbers need not
        /// equal the front API ones. Only the default branch depends on the numbers lining up.
        /// </summary>
        public static ProductType ToWebApi(this Front.Api.Data.Assortment.ProductType source)
        {
            switch (source)
            {
            case Brarovo.Front.Api.Data.Assortment.ProductType.Compound: return Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductType.Compound;
            case Brarovo.Front.Api.Data.Assortment.ProductType.AgeVerifiableFood: return Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductType.AgeVerifiableFood;
            case Brarovo.Front.Api.Data.Assortment.ProductType.VerifiableFood: return Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductType.VerifiableFood;
            case Brarovo.Front.Api.Data.Assortment.ProductType.Dish: return Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductType.Dish;
            case Brarovo.Front.Api.Data.Assortment.ProductType.UnverifiableFood: return Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductType.UnverifiableFood;
            case Brarovo.Front.Api.Data.Assortment.ProductType.Goods: return Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductType.Goods;
            case Brarovo.Front.Api.Data.Assortment.ProductType.Outgoing: return Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductType.Outgoing;
            case Brarovo.Front.Api.Data.Assortment.ProductType.Modifier: return Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductType.Modifier;
            case Brarovo.Front.Api.Data.Assortment.ProductType.Item: return Brarovo.Front.Api.WebApiServer.Contracts.Data.ProductType.Item;
            // An unlisted type is cast numerically instead of throwing. A type added to the
            // assortment enum without a case here reaches clients as a bare number.
            default: return (ProductType)source;
            }
        }
    }
}
