/*
 * Matter search by keywords and an integer status, with sort order and inherited paging.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models.Search
{
	public class MatterSearchRequest : BaseSearchRequest
	{
		public string Keywords { get; set; }
		public List<string> SortOrder { get; set; }
		public int? Status { get; set; }
	}
}
