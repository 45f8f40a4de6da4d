/*
 * Routes a kitchen cooking item to the factory for its concrete interface. Callers get the web API
 * contract form of either a single product item or a compound item through one entry point.
 */
using System;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.WebApiServer.Data;

namespace Brarovo.Front.Api.WebApiServer.Data.Extensions
{
    internal static class KitchenOrderCookingItemExtensions
    {
        public static Contracts.Data.IKitchenOrderCookingItem ToWebApi(this Front.Api.Data.Kitchen.IKitchenOrderCookingItem cookingItem, IOperationService os)
        {
            if (cookingItem == null)
            {
                throw new ArgumentNullException(nameof(cookingItem));
            }
            if (os == null)
            {
                throw new ArgumentNullException(nameof(os));
            }
            // Product items are tested first, so an object that implements both interfaces is
            // converted as a product item.
            IKitchenOrderProductItem product = cookingItem as Front.Api.Data.Kitchen.IKitchenOrderProductItem;
            if (product != null)
            {
                return KitchenOrderProductItemFactory.ConvertFrom(product, os);
            }

            IKitchenOrderCompoundItem compound = cookingItem as Front.Api.Data.Kitchen.IKitchenOrderCompoundItem;
            if (compound != null)
            {
                return KitchenOrderCompoundItemFactory.ConvertFrom(compound, os);
            }

            // An implementation of neither interface ends here with an exception that names its
            // runtime type.
            throw new ArgumentException(string.Format("Couldn't convert IKitchenOrderCookingItem to web api, actual type was {0}",
                cookingItem.GetType()));
        }
    }
}
