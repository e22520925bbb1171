/*
 * Nullable paging fields inherited by every search request class here.
 */
namespace PriraTor.Connectors.IxmeVex.ApiClients.Models.Search
{
	public abstract class BaseSearchRequest
	{
		public int? PageIndex { get; set; }
		public int? PageSize { get; set; }
	}
}
