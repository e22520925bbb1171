/*
 * Carries the settings that steer a bulk import: the query, search variables, page size, and the
 * fields to update on success or on error.
 */
using System.Collections.Generic;
using DataTable = System.Data.DataTable;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
	/// <summary>
	/// Settings to control how documents bulk imported
	/// </summary>
	class BulkImportSettings
	{
		public string Query { get; set; }

		public List<SearchVariable> SearchVariables { get; set; }

		public List<UpdateField> UpdateFieldsOnSuccess { get; set; }

		public List<UpdateField> UpdateFieldsOnError { get; set; }

		public int PageSize { get; set; }
	}
}
