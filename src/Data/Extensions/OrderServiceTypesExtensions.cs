/*
 * Rebuilds a web API service-type flag set from the front API flags, copying the three known flags
 * one at a time.
 */
using Brarovo.Front.Api.WebApiServer.Contracts.Data;

namespace Brarovo.Front.Api.WebApiServer.Data.Extensions
{
    internal static class OrderServiceTypesExtensions
    {
        public static OrderServiceTypes ToWebApi(this Front.Api.Data.Organization.OrderServiceTypes source)
        {
            // The result starts from None and only recognised flags are OR-ed in, so unknown bits
            // are dropped. For example, GuestTable plus DeliveryCourier yields exactly those two
            // contract flags.
            OrderServiceTypes result = OrderServiceTypes.None;

            if (source.HasFlag(Brarovo.Front.Api.Data.Organization.OrderServiceTypes.GuestTable)) 
                result |= OrderServiceTypes.GuestTable;

            if (source.HasFlag(Brarovo.Front.Api.Data.Organization.OrderServiceTypes.DeliveryCourier)) 
                result |= OrderServiceTypes.DeliveryCourier;
            
            if (source.HasFlag(Brarovo.Front.Api.Data.Organization.OrderServiceTypes.DeliveryByClient)) 
                result |= OrderServiceTypes.DeliveryByClient;

            return result;
        }
    }
}
