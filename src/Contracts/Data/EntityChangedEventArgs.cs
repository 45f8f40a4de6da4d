namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	/// <summary>The params of an entity event's notification: the converted entity and the kind of change.</summary>
	public sealed class EntityChangedEventArgs<T> {
		public EntityChangedEventArgs(T entity, EntityEventType eventType) {
			Entity = entity;
			EventType = eventType;
		}

		public T Entity { get; }

		public EntityEventType EventType { get; }
	}
}
