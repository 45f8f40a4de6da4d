// Stand-in for the host's API (Brarovo.Front.Api), which can't be had: only the members that the plug-in calls.
namespace Brarovo.Front.Api.Data.Common {
	public enum EntityEventType {
		Create,
		Update,
		Delete
	}

	public sealed class EntityChangedEventArgs<T> {
		public EntityChangedEventArgs(T entity, EntityEventType eventType) {
			Entity = entity;
			EventType = eventType;
		}

		public T Entity { get; }

		public EntityEventType EventType { get; }
	}
}

namespace Brarovo.Front.Api.Data.DataTransferObjects {
	public sealed class LegalAddress {
		public string ZipCode { get; set; }
		public string Country { get; set; }
		public string City { get; set; }
		public string Street { get; set; }
		public string House { get; set; }
		public string Building { get; set; }
	}
}
