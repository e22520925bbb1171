/*
 * Invoice search by matter, invoice number and a list of nullable integer statuses, plus sort
 * order and inherited paging.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models.Search
{
	public class InvoiceSearchRequest : BaseSearchRequest
	{
		public Guid? MatterId { get; set; }
		public List<int?> Statuses { get; set; }
		public string InvoiceNumber { get; set; }
		public List<string> SortOrder { get; set; }
	}
}
