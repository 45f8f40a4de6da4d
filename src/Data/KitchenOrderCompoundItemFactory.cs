/*
 * Builds the web API contract form of a compound kitchen item. The shared cooking fields are
 * copied or converted as for a product item. The primary and secondary components and the common
 * modifiers each go through their own factory. Kitchen, size and template are reduced to ids.
 */
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;
using System.Linq;

namespace Brarovo.Front.Api.WebApiServer.Data
{
    public sealed class KitchenOrderCompoundItemFactory
    {
        internal static Contracts.Data.KitchenOrderCompoundItem ConvertFrom(IKitchenOrderCompoundItem source, IOperationService os)
        {
            // Null input gives null. The cooking item extension only reaches this point with a
            // non-null item.
            if (source == null)
            {
                return null;
            }
            // Size uses ?., so a missing size becomes a null id. Kitchen and Template are read
            // directly and must be set, or the line throws. The modifier lists are materialised
            // with ToList, so the contract holds a filled list rather than a deferred query.
            return new Contracts.Data.KitchenOrderCompoundItem
            {
                Id = source.Id,
                Course = source.Course.ToWebApi(),
                IsCookingStarted = source.IsCookingStarted,
                PrintTime = source.PrintTime,
                EstimatedCookingBeginTime = source.EstimatedCookingBeginTime,
                Processing1BeginTime = source.Processing1BeginTime,
                Processing2BeginTime = source.Processing2BeginTime,
                Processing3BeginTime = source.Processing3BeginTime,
                Processing4BeginTime = source.Processing4BeginTime,
                ProcessingCompleteTime = source.ProcessingCompleteTime,
                ServeTime = source.ServeTime,
                ProcessingStatus = source.ProcessingStatus.ToWebApi(),
                CookingTime = source.CookingTime,
                Kitchen = source.Kitchen.Id,
                Size = source.Size?.Id,
                Deleted = source.Deleted,
                ServeGroupNumber = source.ServeGroupNumber,
                Comment = KitchenOrderCookingItemCommentFactory.ConvertFrom(source.Comment, os),
                BaseOrderItemId = source.BaseOrderItemId,
                Template = source.Template.Id,
                PrimaryComponent = KitchenOrderCompoundItemComponentFactory.ConvertFrom(source.PrimaryComponent, os),
                SecondaryComponent = KitchenOrderCompoundItemComponentFactory.ConvertFrom(source.SecondaryComponent, os),
                CommonModifiers = source.CommonModifiers.Select(x => KitchenOrderModifierItemFactory.ConvertFrom(x, os)).ToList()
            };
        }
    }
}
