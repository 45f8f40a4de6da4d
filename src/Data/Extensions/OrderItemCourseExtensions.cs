/*
 * Maps the course an order item belongs to, from NoCourse through Tenth, onto the web API contract
 * enum by member name.
 */
using Brarovo.Front.Api.WebApiServer.Contracts.Data;

namespace Brarovo.Front.Api.WebApiServer.Data.Extensions
{
    internal static class OrderItemCourseExtensions
    {
        public static OrderItemCourse ToWebApi(this Front.Api.Data.Orders.OrderItemCourse source)
        {
            switch (source)
            {
            // NoCourse is listed separately from First through Tenth. Each case matches a member
            // by name, so the two enums' numbering only matters for the default branch.
            case Front.Api.Data.Orders.OrderItemCourse.NoCourse: return OrderItemCourse.NoCourse;
            case Front.Api.Data.Orders.OrderItemCourse.First: return OrderItemCourse.First;
            case Front.Api.Data.Orders.OrderItemCourse.Second: return OrderItemCourse.Second;
            case Front.Api.Data.Orders.OrderItemCourse.Third: return OrderItemCourse.Third;
            case Front.Api.Data.Orders.OrderItemCourse.Fourth: return OrderItemCourse.Fourth;
            case Front.Api.Data.Orders.OrderItemCourse.Fifth: return OrderItemCourse.Fifth;
            case Front.Api.Data.Orders.OrderItemCourse.Sixth: return OrderItemCourse.Sixth;
            case Front.Api.Data.Orders.OrderItemCourse.Seventh: return OrderItemCourse.Seventh;
            case Front.Api.Data.Orders.OrderItemCourse.Eighth: return OrderItemCourse.Eighth;
            case Front.Api.Data.Orders.OrderItemCourse.Ninth: return OrderItemCourse.Ninth;
            case Front.Api.Data.Orders.OrderItemCourse.Tenth: return OrderItemCourse.Tenth;
            // Values past Tenth, or any other unnamed value, are cast numerically and returned as
            // they are. A course beyond the listed ten still reaches the contract without an
            // error.
            default: return (OrderItemCourse)source;
            }
        }
    }
}
