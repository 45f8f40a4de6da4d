/*
 * Nine kinds numbered 0 to 8; Compound is the default value.
 */
namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public enum ProductType {
		Compound,
		AgeVerifiableFood,
		VerifiableFood,
		Dish,
		UnverifiableFood,
		Goods,
		Outgoing,
		Modifier,
		Item
	}
}
