/*
 * Converts a kitchen modifier item into its contract form. It copies amounts, processing
 * timestamps and flags, converts the status enum, and reduces product and kitchen to ids.
 */
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;

namespace Brarovo.Front.Api.WebApiServer.Data
{
    public sealed class KitchenOrderModifierItemFactory
    {
        internal static Contracts.Data.KitchenOrderModifierItem ConvertFrom(IKitchenOrderModifierItem source, IOperationService os)
        {
            // Null yields null. A null entry in any modifier list converted through Select becomes
            // a null element in the resulting list rather than an exception.
            if (source == null)
            {
                return null;
            }
            // Product and Kitchen are dereferenced without a null check, so both must be set.
            // ProcessingStatus goes through ToWebApi, whose default branch passes unnamed values
            // through by their number.
            return new Contracts.Data.KitchenOrderModifierItem
            {
                Id = source.Id,
                Amount = source.Amount,
                AmountIndependentOfParentAmount = source.AmountIndependentOfParentAmount,
                Product = source.Product.Id,
                Kitchen = source.Kitchen.Id,
                Deleted = source.Deleted,
                EstimatedCookingBeginTime = source.EstimatedCookingBeginTime,
                Processing1BeginTime = source.Processing1BeginTime,
                Processing2BeginTime = source.Processing2BeginTime,
                Processing3BeginTime = source.Processing3BeginTime,
                Processing4BeginTime = source.Processing4BeginTime,
                ProcessingCompleteTime = source.ProcessingCompleteTime,
                ServeTime = source.ServeTime,
                ProcessingStatus = source.ProcessingStatus.ToWebApi(),
                CookingTime = source.CookingTime,
                IsSeparate = source.IsSeparate,
                BaseOrderModifierId = source.BaseOrderModifierId
            };
        }
    }
}
