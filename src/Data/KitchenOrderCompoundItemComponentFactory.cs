/*
 * Converts one component of a compound kitchen item into its contract form. The product is reduced
 * to its id, and each modifier is converted through KitchenOrderModifierItemFactory.
 */
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;
using System.Linq;

namespace Brarovo.Front.Api.WebApiServer.Data
{
    public sealed class KitchenOrderCompoundItemComponentFactory
    {
        internal static Contracts.Data.KitchenOrderCompoundItemComponent ConvertFrom(IKitchenOrderCompoundItemComponent source, IOperationService os)
        {
            // A null component yields null, which lets the compound item factory pass both of its
            // components here without checking them first.
            if (source == null)
            {
                return null;
            }
            return new Contracts.Data.KitchenOrderCompoundItemComponent
            {
                Product = source.Product.Id,
                Amount = source.Amount,
                Modifiers = source.Modifiers.Select(x => KitchenOrderModifierItemFactory.ConvertFrom(x, os)).ToList()
            };
        }
    }
}
