using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models.Search
{
	/// <summary>
	/// DocumentSearchRequest contains the list query specification for documents. 
	/// </summary>
	public class DocumentSearchRequest : BaseSearchRequest
	{
		/// <summary>
		/// Search by container ID.
		/// </summary>
		public Guid? ContainerId { get; set; }
		
		/// <summary>
		/// Search by document item ID.
		/// </summary>
		public Guid? DocumentItemId { get; set; }
		
		/// <summary>
		/// Search by owner type.
		/// </summary>
		public string OwnerType { get; set; }
		
		/// <summary>
		/// Search using a keyword.
		/// </summary>
		public string Keywords { get; set; }
		
		/// <summary>
		/// Return results by different sorting options.
		/// </summary>
		public List<string> SortOrder { get; set; }
	}
}
