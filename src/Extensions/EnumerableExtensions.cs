using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Front.Api.WebApiServer.Extensions {
	internal static class EnumerableExtensions {
		/// <summary>
		/// Pairs each outer element with the inner element of the same key, or with null when no
		/// inner element has that key; the outer order is kept.
		/// </summary>
		public static IEnumerable<Tuple<TOuter, TInner>> LeftOuterJoin<TOuter, TInner, TKey>(
			this IEnumerable<TOuter> outer,
			IEnumerable<TInner> inner,
			Func<TOuter, TKey> outerKeySelector,
			Func<TInner, TKey> innerKeySelector)
			where TInner : class {
			return outer.GroupJoin(inner, outerKeySelector, innerKeySelector,
					(o, matches) => Tuple.Create(o, matches.FirstOrDefault()));
		}
	}
}
