// Stand-in for the host's API (Brarovo.Front.Api), which can't be had: only the members that the plug-in calls.
using System;

namespace Brarovo.Front.Api.Data.Orders {
	public enum OrderItemCourse {
		NoCourse,
		First,
		Second,
		Third,
		Fourth,
		Fifth,
		Sixth,
		Seventh,
		Eighth,
		Ninth,
		Tenth
	}

	public interface IPriceCategory {
		Guid Id { get; }
		string Name { get; }
		bool Deleted { get; }
		string Code { get; }
		bool CanApplyManually { get; }
	}
}
