/*
 * NoCourse is 0, and First to Tenth are 1 to 10.
 */
namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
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
}
