/*
 * Parses a pipe-separated list of catalogue/field/value triples into CatalogueField objects, and
 * reports the first malformed part as a failed result instead of throwing.
 */
#region Using

using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Data;

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
	internal static class CatalogueFieldsHelper
	{
		///--------------------------------------------------------------------------------
		/// <summary>
		///	Splits a string into catalogue fields using the format "Catalogue:Field:Value|Catalogue:Field:Value"
		/// </summary>
		/// 
		/// <param name="logger">The logger.</param>
		/// <param name="input">A string containing a list of catalogue fields.</param>
		///-----------------------------------------------------------------------------
		public static SplitCatalogueFieldsResult SplitCatalogueFields(ILogger logger, string input)
		{
			List<CatalogueField> catalogue_fields = new List<CatalogueField>();

			// Null or empty input is not an error: it yields a successful result with an empty
			// list.
			if (!string.IsNullOrEmpty(input))
			{
				// Empty segments are dropped, so "A:B:C||D:E:F" or a trailing "|" still gives two
				// fields.
				foreach (var item in input.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
				{
					var split = item.Split(':');

					// Exactly three parts are required, so a value holding a colon fails:
					// "Cat:Time:12:30" splits into four. "::" passes as three empty strings.
					if (split.Count() != 3)
					{
						logger.LogDebugMessage(LogLevel.ERROR, $"Update Catalogue Fields is formatted incorrectly: Part='{item}'");

						// The first bad part ends parsing, fields gathered so far are discarded,
						// and CatalogueFields is left unset on the failed result.
						return new SplitCatalogueFieldsResult()
						{
							Success = false,
							ErrorMessage = $"Update Catalogue Fields is formatted incorrectly: Part='{item}'",
						};
					}

					catalogue_fields.Add(new CatalogueField()
					{
						Catalogue = split.ElementAt(0),
						Field = split.ElementAt(1),
						Value = split.ElementAt(2),
					});
				}
			}

			return new SplitCatalogueFieldsResult()
			{
				Success = true,
				CatalogueFields = catalogue_fields,
			};
		}

	} // CatalogueFieldsHelper Class
} // PriraTor.Connectors.ObjectiveWebTalk.Import Namespace
