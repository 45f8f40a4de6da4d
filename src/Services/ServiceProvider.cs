/*
 * Wires the operation and notification services to the WebSocket server by creating the operations
 * and notifications APIs; disposing it disposes only the notifications API.
 */
using System;
using WebSocketSharp.Server;

namespace Brarovo.Front.Api.WebApiServer.Services {
	internal sealed class ServiceProvider : IDisposable {
		/// <summary>
		/// All three arguments are checked before either API is built, so a null argument throws
		/// ArgumentNullException and no API is created.
		/// </summary>
		public ServiceProvider(WebSocketServer webSocketServer, IOperationService operationService, INotificationService notificationService) {
			if (webSocketServer == null) {
				throw new ArgumentNullException(nameof(webSocketServer));
			}

			if (operationService == null) {
				throw new ArgumentNullException(nameof(operationService));
			}

			if (notificationService == null) {
				throw new ArgumentNullException(nameof(notificationService));
			}

			OperationsApi = new OperationsApi(operationService);
			NotificationsApi = new NotificationsApi(webSocketServer, operationService, notificationService);
		}

		public void Dispose() {
			NotificationsApi.Dispose();
		}

		private OperationsApi OperationsApi { get; }

		private NotificationsApi NotificationsApi { get; }
	}
}
