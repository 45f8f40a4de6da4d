/*
 * Maps the organization setting for deleting orders outside a cafe session onto the web API
 * contract enum of the same name, one member at a time.
 */
using Brarovo.Front.Api.WebApiServer.Contracts.Data;

namespace Brarovo.Front.Api.WebApiServer.Data.Extensions
{
    internal static class CanDeleteOrdersOutOfCafeSessionExtensions
    {
        public static CanDeleteOrdersOutOfCafeSession ToWebApi(this Front.Api.Data.Organization.CanDeleteOrdersOutOfCafeSession source)
        {
            switch(source)
            {
            case Brarovo.Front.Api.Data.Organization.CanDeleteOrdersOutOfCafeSession.Denied: return Brarovo.Front.Api.WebApiServer.Contracts.Data.CanDeleteOrdersOutOfCafeSession.Denied;
            case Brarovo.Front.Api.Data.Organization.CanDeleteOrdersOutOfCafeSession.Enabled: return Brarovo.Front.Api.WebApiServer.Contracts.Data.CanDeleteOrdersOutOfCafeSession.Enabled;
            case Brarovo.Front.Api.Data.Organization.CanDeleteOrdersOutOfCafeSession.Limited: return Brarovo.Front.Api.WebApiServer.Contracts.Data.CanDeleteOrdersOutOfCafeSession.Limited;
            // Values not named above keep their underlying number through the cast. A source value
            // with no matching contract member comes out as an unnamed number rather than
            // throwing.
            default: return (CanDeleteOrdersOutOfCafeSession)source;
            }
        }
    }
}
