/*
 * Translates an order type's fill requirement into the web API contract enum member of the same
 * name. The value is one of Default, DeliveryFields, LoyaltyMessage or DeliveryAndLoyalty.
 */
using Brarovo.Front.Api.WebApiServer.Contracts.Data;

namespace Brarovo.Front.Api.WebApiServer.Data.Extensions
{
    internal static class OrderTypeFillRequirementsExtensions
    {
        public static OrderTypeFillRequirements ToWebApi(this Front.Api.Data.Organization.OrderTypeFillRequirements source)
        {
            switch(source)
            {
            case Brarovo.Front.Api.Data.Organization.OrderTypeFillRequirements.Default: return Brarovo.Front.Api.WebApiServer.Contracts.Data.OrderTypeFillRequirements.Default;
            case Brarovo.Front.Api.Data.Organization.OrderTypeFillRequirements.DeliveryFields: return Brarovo.Front.Api.WebApiServer.Contracts.Data.OrderTypeFillRequirements.DeliveryFields;
            case Brarovo.Front.Api.Data.Organization.OrderTypeFillRequirements.LoyaltyMessage: return Brarovo.Front.Api.WebApiServer.Contracts.Data.OrderTypeFillRequirements.LoyaltyMessage;
            // DeliveryAndLoyalty is matched as its own member rather than built from the two cases
            // above, because this is a plain switch and not flag arithmetic.
            case Brarovo.Front.Api.Data.Organization.OrderTypeFillRequirements.DeliveryAndLoyalty: return Brarovo.Front.Api.WebApiServer.Contracts.Data.OrderTypeFillRequirements.DeliveryAndLoyalty;
            // Other values pass through by their number.
            default: return (OrderTypeFillRequirements)source;
            }
        }
    }
}
