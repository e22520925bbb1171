/*
 * Work item search by matter, employee, status and entry date range; statuses are plain ints here,
 * whereas WorkitemQuerySpec types the same filters as enums.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models.Search
{
	public class WorkitemSearchRequest : BaseSearchRequest
	{
		public List<string> SortOrder { get; set; }
		public Guid? MatterId { get; set; }
		public Guid? EmployeeId { get; set; }
		public int? WorkItemStatus { get; set; }
		public List<int?> BillingStatus { get; set; }
		public DateTime? EntryDateStart { get; set; }
		public DateTime? EntryDateEnd { get; set; }
	}
}
