/*
 * Copies a kitchen item's comment text and deleted flag into the contract type, and returns null
 * when the item has no comment object.
 */
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data
{
    public sealed class KitchenOrderCookingItemCommentFactory
    {
        internal static Contracts.Data.KitchenOrderCookingItemComment ConvertFrom(IKitchenOrderCookingItemComment source, IOperationService os)
        {
            if (source == null)
            {
                return null;
            }
            // Deleted is copied as it is, so a comment marked deleted is still sent instead of
            // being filtered out.
            return new Contracts.Data.KitchenOrderCookingItemComment
            {
                Comment = source.Comment,
                Deleted = source.Deleted
            };
        }
    }
}
