/*
 * Carries per-record import choices: which fields to return, field updates on success or error,
 * and whether to check the record out with comments.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
	class RecordImportOptions
	{
		public List<string> ReturnFields { get; set; }

		public List<UpdateField> UpdateFieldsOnSuccess { get; set; }

		public List<UpdateField> UpdateFieldsOnError { get; set; }

		public bool Checkout	{ get; set; }

		public string CheckoutComments	{ get; set; }
	}
}
