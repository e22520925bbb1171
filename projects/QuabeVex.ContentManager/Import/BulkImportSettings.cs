/*
 * Settings for a bulk import: the query, search variables, fields to update and the page size.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
	class BulkImportSettings
	{
		public string							Query			{ get; set; }
		public List<SearchVariable>				SearchVariables	{ get; set; }
		public List<UpdateField>				UpdateFields	{ get; set; }
		public int								PageSize		{ get; set; }
	}
}
