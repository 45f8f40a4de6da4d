/*
 * Converts the kitchen item processing status both ways between the front API enum and the web API
 * contract enum. ToWebApi is what the kitchen item factories call for outgoing items, and
 * ToFrontApi maps the other way. Both switches list the same seven members, so a named status
 * survives a round trip unchanged.
 */
using Brarovo.Front.Api.WebApiServer.Contracts.Data;

namespace Brarovo.Front.Api.WebApiServer.Data.Extensions
{
    internal static class KitchenOrderItemProcessingStatusExtensions
    {
        /// <summary>
        /// Each case matches by name rather than by number, so for example the front API Cooked
        /// returns the contract Cooked even if the two enums number their members differently.
        /// </summary>
        public static KitchenOrderItemProcessingStatus ToWebApi(this Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus source)
        {
            switch (source)
            {
            case Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.Undefined:    return KitchenOrderItemProcessingStatus.Undefined;
            case Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.HasBeenSent:  return KitchenOrderItemProcessingStatus.HasBeenSent;
            case Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.InProgress:   return KitchenOrderItemProcessingStatus.InProgress;
            case Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.Cooked:       return KitchenOrderItemProcessingStatus.Cooked;
            case Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.Served:       return KitchenOrderItemProcessingStatus.Served;
            case Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.MarkedToBeShown: return Brarovo.Front.Api.WebApiServer.Contracts.Data.KitchenOrderItemProcessingStatus.MarkedToBeShown;
            case Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.RequireAttention: return Brarovo.Front.Api.WebApiServer.Contracts.Data.KitchenOrderItemProcessingStatus.RequireAttention;
            // Unnamed values go through a numeric cast, so the result may be a number that no
            // contract member names. No exception is thrown.
            default:                                 return (KitchenOrderItemProcessingStatus)source;
            }
        }

        /// <summary>
        /// This is the inverse of ToWebApi over the same seven members. Keep the two switches in
        /// step when a status is added, or the new value crosses only by its number.
        /// </summary>
        public static Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus ToFrontApi(this KitchenOrderItemProcessingStatus source)
        {
            switch (source)
            {
            case KitchenOrderItemProcessingStatus.Undefined:             return Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.Undefined;
            case KitchenOrderItemProcessingStatus.HasBeenSent:           return Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.HasBeenSent;
            case KitchenOrderItemProcessingStatus.InProgress:            return Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.InProgress;
            case KitchenOrderItemProcessingStatus.Cooked:                return Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.Cooked;
            case KitchenOrderItemProcessingStatus.Served:                return Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.Served;
            case KitchenOrderItemProcessingStatus.MarkedToBeShown:       return Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.MarkedToBeShown;
            case KitchenOrderItemProcessingStatus.RequireAttention:      return Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus.RequireAttention;
            // This is again a numeric cast, so an out-of-range contract value reaches the front
            // API unchanged as a number instead of failing here.
            default:                                                     return (Brarovo.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus)source;
            }
        }
    }
}
