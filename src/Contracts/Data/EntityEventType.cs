/*
 * Kind of change carried by EntityChangedEventArgs; Create is the default value.
 */
namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public enum EntityEventType {
		Create,
		Update,
		Delete
	}
}
