/*
 * Employee search filters on top of inherited paging, with nullable deleted and inactive switches.
 */
namespace PriraTor.Connectors.IxmeVex.ApiClients.Models.Search
{
	public class EmployeeSearchRequest : BaseSearchRequest
	{
		public string UserName { get; set; }
		public string QuickSearchText { get; set; }
		public bool? ShowDeleted { get; set; }
		public bool? ShowInactive { get; set; }
	}
}
