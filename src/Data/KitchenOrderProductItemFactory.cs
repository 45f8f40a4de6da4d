/*
 * Builds the contract form of a single-product kitchen item, which is the product branch of the
 * cooking item ToWebApi dispatch. Its shared cooking fields mirror
 * KitchenOrderCompoundItemFactory. In place of a template and components, it carries the amount,
 * the product id and the converted modifiers.
 */
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;
using System.Linq;

namespace Brarovo.Front.Api.WebApiServer.Data
{
    public sealed class KitchenOrderProductItemFactory
    {
        internal static Contracts.Data.KitchenOrderProductItem ConvertFrom(IKitchenOrderProductItem source, IOperationService os)
        {
            // Returns null for null input. The dispatch extension already rejects null before it
            // calls here.
            if (source == null)
            {
                return null;
            }
            // Course and ProcessingStatus go through the enum mappers, and a missing Size becomes
            // a null id. Modifiers are converted one by one into a list that keeps their order and
            // any null entries.
            return new Contracts.Data.KitchenOrderProductItem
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
                Amount = source.Amount,
                Product = source.Product.Id,
                Modifiers = source.Modifiers.Select(x => KitchenOrderModifierItemFactory.ConvertFrom(x, os)).ToList()
            };
        }
    }
}
