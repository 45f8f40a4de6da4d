// Stand-in for the host's API (Brarovo.Front.Api), which can't be had: only the members that the plug-in calls.
using System;

namespace Brarovo.Front.Api {
	/// <summary>Set by the host before it creates a plug-in.</summary>
	public static class PluginContext {
		public static ILog Log { get; set; }

		public static IOperationService Operations { get; set; }

		public static INotificationService Notifications { get; set; }
	}

	public interface ILog {
		void Info(string message);
	}

	/// <summary>The class that the host creates to start a plug-in, and disposes to stop it.</summary>
	public interface IFrontPlugin : IDisposable {
	}

	/// <summary>The payload of an event that carries no data.</summary>
	public struct VoidValue {
	}
}

namespace Brarovo.Front.Api.Exceptions {
	public class EntityNotFoundException : Exception {
		public EntityNotFoundException(Guid id, Type entityType)
			: base(string.Format("{0} with id {1} not found", entityType.Name, id)) {
			Id = id;
			EntityType = entityType;
		}

		public Guid Id { get; }

		public Type EntityType { get; }
	}
}
