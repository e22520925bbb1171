/*
 * Client search filters layered on inherited paging; every filter is nullable, and sort and group
 * order are given as string lists.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models.Search
{
	public class ClientSearchRequest : BaseSearchRequest
	{
		public Guid? ClientId { get; set; }
		public bool? ShowInactive { get; set; }
		public string Keywords { get; set; }
		public bool? IncludeDeleted { get; set; }
		public List<string> SortOrder { get; set; }
		public List<string> GroupOrder { get; set; }
	}
}
