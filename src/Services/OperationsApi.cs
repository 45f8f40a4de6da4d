/*
 * Adapts an IOperationService for a JSON-RPC service: it authenticates by PIN and caches each
 * returned credentials object by id, reports remaining product amounts keyed by product id, and
 * changes the processing status of chosen kitchen order items. For a status change, the caller's
 * ids are matched against the order's cooking items and against every modifier found in the order.
 * Any unknown id fails the whole call before the service is reached.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using AustinHarris.JsonRpc;
using Brarovo.Front.Api.WebApiServer.Contracts.Data;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.WebApiServer.Data;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.WebApiServer.Data.Extensions;
using Brarovo.Front.Api.WebApiServer.Extensions;
using Brarovo.Front.Api.WebApiServer.Contracts;
using Brarovo.Front.Api.Exceptions;
using KitchenOrderItemProcessingStatus = Brarovo.Front.Api.WebApiServer.Contracts.Data.KitchenOrderItemProcessingStatus;
using IKitchenOrderCookingItem = Brarovo.Front.Api.Data.Kitchen.IKitchenOrderCookingItem;

namespace Brarovo.Front.Api.WebApiServer.Services
{
	public sealed partial class OperationsApi : JsonRpcService
	{
		private IOperationService OperationService { get; }

		/// <summary>
		/// Filled only by AuthenticateByPinImpl. A later login with the same id replaces the
		/// earlier entry, and nothing here removes entries.
		/// </summary>
		private ConcurrentDictionary<Guid, ICredentials> CredentialsCache { get; } = new ConcurrentDictionary<Guid,ICredentials>();

		public OperationsApi(IOperationService operationService)
		{
			if (operationService == null) throw new ArgumentNullException(nameof(operationService));

			OperationService = operationService;
		}

		private ICredentials AuthenticateByPinImpl(string pin)
		{
			var credentials = OperationService.AuthenticateByPin(pin);
			CredentialsCache.AddOrUpdate(credentials.Id, credentials, (id, cached) => credentials);
			return credentials;
		}

		/// <summary>
		/// Returns null when the id was never cached, so callers must check the result.
		/// </summary>
		private ICredentials GetCredentialsFromCache(Credentials credentials)
		{
			ICredentials credentialsData;
			if (!CredentialsCache.TryGetValue(credentials.Id, out credentialsData))
				return null;
			return credentialsData;
		}

		private Dictionary<Guid, decimal> GetProductsRemainingAmountsImpl()
		{
			// Keys become each product's Id, so two products sharing an Id would make ToDictionary
			// throw.
			return OperationService.GetProductsRemainingAmounts().ToDictionary(x => x.Key.Id, x => x.Value);
		}

		private bool ChangeKitchenOrderItemsProcessingStatusImpl(
			IKitchenOrder order,
			IReadOnlyList<Guid> cookingItems,
			IReadOnlyList<Guid> separateModifiers,
			KitchenOrderItemProcessingStatus newStatus)
		{
			if (order == null) throw new ArgumentNullException(nameof(order));
			if (cookingItems == null) throw new ArgumentNullException(nameof(cookingItems));
			if (separateModifiers == null) throw new ArgumentNullException(nameof(separateModifiers));

			// Each requested id is paired with its matching order item. A null second element
			// marks an id the order lacks.
			var cookingItemsToChange = cookingItems
				.LeftOuterJoin(order.Items, id => id, item => item.Id)
				.ToList();

			var missingId = cookingItemsToChange
				.Where(p => p.Item2 == null)
				.Select(p => (Guid?)p.Item1)
				.FirstOrDefault();

			// Only the first unknown id is reported, and nothing has been changed at that point.
			if (missingId.HasValue)
				throw new EntityNotFoundException(missingId.Value, typeof(IKitchenOrderCookingItem));

			var actualCookingItems = cookingItemsToChange
				.Select(p => p.Item2)
				.ToList();

			// Modifiers come from product items and from compound items' common and component
			// modifiers. Other item kinds contribute none, so their ids never match.
			var allOrderModifierItems = order
				.Items
				.SelectMany(item =>
				{
					switch (item)
					{
						case IKitchenOrderProductItem itemProduct:
							return itemProduct.Modifiers;

						case IKitchenOrderCompoundItem compound:
							var modifiers = 
								compound.CommonModifiers.Concat(compound.PrimaryComponent.Modifiers);

							// The secondary component is optional, so its modifiers are added only
							// when it exists.
							if(compound.SecondaryComponent != null)
							{
								modifiers = modifiers.Concat(compound.SecondaryComponent.Modifiers);
							}

							return modifiers;
						default: return Enumerable.Empty<IKitchenOrderModifierItem>();
					}
				})
				.ToList();

			var modifiersToChange = separateModifiers
				.LeftOuterJoin(allOrderModifierItems, id => id, mod => mod.Id)
				.ToList();

			var missingModifierId = modifiersToChange
				.Where(p => p.Item2 == null)
				.Select(p => (Guid?)p.Item1)
				.FirstOrDefault();

			if (missingModifierId.HasValue)
				throw new EntityNotFoundException(missingModifierId.Value, typeof(IKitchenOrderModifierItem));

			var actualModifierItems = modifiersToChange
				.Select(p => p.Item2)
				.ToList();

			// The contract status is converted to the service's own type, and the service's result
			// is returned unchanged.
			var serverStatus = newStatus.ToFrontApi();
			return OperationService.ChangeKitchenOrderItemsProcessingStatus(order, actualCookingItems, actualModifierItems, serverStatus);
		}
	}
}
