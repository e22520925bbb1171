/*
 * Entity search filters, shaped like ClientSearchRequest but with an IsClient flag in place of
 * ShowInactive, over inherited paging.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models.Search
{
	public class EntitySearchRequest : BaseSearchRequest
	{
		public Guid? EntityId { get; set; }
		public bool? IsClient { get; set; }
		public string Keywords { get; set; }
		public bool? IncludeDeleted { get; set; }
		public List<string> SortOrder { get; set; }
		public List<string> GroupOrder { get; set; }
	}
}
