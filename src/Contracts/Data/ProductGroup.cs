/*
 * Settable group record whose Parent is a nullable Guid and whose ChildProducts and ChildGroups
 * are Guid lists; no check ties them together.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.WebApiServer.Contracts.Data {
	public sealed class ProductGroup {
		public Guid Id { get; set; }
		public string Name { get; set; }
		public int MenuIndex { get; set; }
		public string Number { get; set; }
		public string BackgroundColor { get; set; }
		public string FontColor { get; set; }
		public bool HasMenuImage { get; set; }
		public Guid? Parent { get; set; }
		public IReadOnlyList<Guid> ChildProducts { get; set; }
		public IReadOnlyList<Guid> ChildGroups { get; set; }
	}
}
