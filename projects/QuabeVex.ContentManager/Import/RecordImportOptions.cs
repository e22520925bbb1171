/*
 * Options for importing a record: the fields to return and update, and whether to check it out
 * with comments.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
	class RecordImportOptions
	{
		public List<string>		ReturnFields	{ get; set; }
		public List<UpdateField>	UpdateFields	{ get; set; }
		public bool				Checkout		{ get; set; }
		public string			CheckoutComments{ get; set; }
	}
}
