/*
 * Converts ColumnLookupSettings to and from one string whose fields are joined by ":::". Pack
 * writes four fields, or six when a content type ID or name is set. Unpack reads either layout
 * back and fills in empty content type values for the four-field form.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.SharePoint2013.Client
{
	//---------------------------------------------------------------------------
	internal static class ColumnLookupSettingsParser
	{
		/// <summary>
		/// Field order is fixed and must match Unpack: folder URL, folder root URL, column name and
		/// column ID, then content type ID and name. For example,
		/// "/lib:::/:::Status:::&lt;guid&gt;" is produced when no content type is set.
		/// </summary>
		public static string Pack(ColumnLookupSettings column_lookup)
		{
			// The four-field layout is used only when both content type values are null or empty.
			// If either is set, both are written, and a null one becomes an empty field.
			if (string.IsNullOrEmpty(column_lookup.ContentTypeID) && string.IsNullOrEmpty(column_lookup.ContentTypeName))
			{
				var columns = new List<string>();
				columns.Add(column_lookup.FolderURL);
				columns.Add(column_lookup.FolderRootURL);
				columns.Add(column_lookup.ColumnName);
				columns.Add(column_lookup.ColumnID.ToString());

				return String.Join(":::", columns);
			}
			else
			{
				var columns = new List<string>();
				columns.Add(column_lookup.FolderURL);
				columns.Add(column_lookup.FolderRootURL);
				columns.Add(column_lookup.ColumnName);
				columns.Add(column_lookup.ColumnID.ToString());
				columns.Add(column_lookup.ContentTypeID);
				columns.Add(column_lookup.ContentTypeName);

				return String.Join(":::", columns);
			}
		}


		public static ColumnLookupSettings Unpack(string column_lookup_string)
		{
			// Null, empty or whitespace input gives null rather than a settings object.
			if (String.IsNullOrWhiteSpace(column_lookup_string)) return null;

			try
			{
				var column_lookup = new ColumnLookupSettings();

				// StringSplitOptions.None keeps empty fields, so positions stay aligned even when
				// a value such as the root URL is empty.
				var string_array = column_lookup_string.Split(new[] { ":::" }, StringSplitOptions.None);
				switch (string_array.Length)
				{
					//old style
					case 4:
						column_lookup.FolderURL = string_array[0];
						column_lookup.FolderRootURL = string_array[1];
						column_lookup.ColumnName = string_array[2];
						// new Guid throws on malformed text, and the catch below wraps that error
						// in an Exception whose message begins "Column lookup settings incorrectly
						// formatted".
						column_lookup.ColumnID = new Guid(string_array[3]);
						// The four-field form carries no content type, so both values are set to
						// empty strings instead of being left null.
						column_lookup.ContentTypeName = "";
						column_lookup.ContentTypeID = "";
						break;
					//new style
					case 6:
						column_lookup.FolderURL = string_array[0];
						column_lookup.FolderRootURL = string_array[1];
						column_lookup.ColumnName = string_array[2];
						column_lookup.ColumnID = new Guid(string_array[3]);
						column_lookup.ContentTypeID = string_array[4];
						column_lookup.ContentTypeName = string_array[5];
						break;
				}

				return column_lookup;
			}
			catch (Exception ex)
			{
				throw new Exception("Column lookup settings incorrectly formatted - " + ex.Message, ex);
			}

		}
	}
}
