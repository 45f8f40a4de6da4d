/*
 * Translates the front API entity event kind (Create, Update or Delete) into the web API contract
 * enum.
 */
using Brarovo.Front.Api.WebApiServer.Contracts.Data;

namespace Brarovo.Front.Api.WebApiServer.Data.Extensions
{
    internal static class EntityEventTypeExtensions
    {
        public static EntityEventType ToWebApi(this Front.Api.Data.Common.EntityEventType source)
        {
            switch (source)
            {
            case Brarovo.Front.Api.Data.Common.EntityEventType.Create: return Brarovo.Front.Api.WebApiServer.Contracts.Data.EntityEventType.Create;
            case Brarovo.Front.Api.Data.Common.EntityEventType.Update: return Brarovo.Front.Api.WebApiServer.Contracts.Data.EntityEventType.Update;
            case Brarovo.Front.Api.Data.Common.EntityEventType.Delete: return Brarovo.Front.Api.WebApiServer.Contracts.Data.EntityEventType.Delete;
            // Any other value keeps its underlying number through the cast instead of raising an
            // error.
            default: return (EntityEventType)source;
            }
        }
    }
}
