/*
 * Holds one read-only import query string, set once through the constructor.
 */
namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
	/// <summary>
	/// See https://docs.quabevex.com/TRIM/10/webhelp/WebAPIUserGuide/index.html#t=tpc_getTheId.htm
	/// </summary>
	class BulkImportQuery
	{
		public BulkImportQuery(string query)
		{
			Query = query;
		}

		public string Query { get; }
	}
}
