/*
 * Carries a single bulk import query string, fixed at construction.
 */
namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
	class BulkImportQuery
	{
		public string Query { get; }
		public BulkImportQuery(string query)
		{
			Query = query;
		}
	}
}
