/*
 * Holds the values that identify a lookup column: its folder URLs, its column ID and name, and an
 * optional content type.
 */
using System;

namespace PriraTor.Connectors.SharePoint2013.Client
{
	internal class ColumnLookupSettings
	{
		public string FolderURL { get; set; }
		public string FolderRootURL { get; set; }
		public Guid ColumnID { get; set; }
		public string ColumnName { get; set; }
		public string ContentTypeID { get; set; }
		public string ContentTypeName { get; set; }

	}
}
