/*
 * Parses a pipe-separated string of catalogue:field:value triples into CatalogueField objects. It
 * returns a result that holds either the list or an error message describing the first malformed
 * part.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
    internal class SplitCatalogueFieldsResult
    {
        public bool Success { get; set; }
        public List<CatalogueField> CatalogueFields { get; set; }
        public string ErrorMessage { get; set; }
    }

    internal static class CatalogueFieldsHelper
    {
        public static SplitCatalogueFieldsResult SplitCatalogueFields(ILogger logger, string input)
        {
            var update_catalogue_fields = new List<CatalogueField>();

            // A null or empty input still counts as success and returns an empty list.
            if (!string.IsNullOrEmpty(input))
            {
                // Each part is of the format catalogue:field:value seperated by | i.e.
                // Document Details:ScanCount:1|Document Details:ScanMethod:Document Scanner
                var parts = input.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var part in parts)
                {
                    // A value containing a colon splits into too many pieces. For example,
                    // "Details:Time:12:30" gives four pieces and fails.
                    var item = part.Split(':');

                    // The first bad part ends parsing, and any fields parsed before it are
                    // discarded.
                    if (item.Count() != 3)
                    {
                        logger.LogWarning($"Update Catalogue Fields is formatted incorrectly: Part='{part}'");
                        // On failure CatalogueFields is left null, so callers must check Success
                        // first.
                        return new SplitCatalogueFieldsResult
                        {
                            Success = false,
                            ErrorMessage = $"Update Catalogue Fields is formatted incorrectly: Part='{part}'"
                        };
                    }

                    update_catalogue_fields.Add(new CatalogueField
                    {
                        Catalogue = item.ElementAt(0),
                        Field = item.ElementAt(1),
                        Value = item.ElementAt(2)
                    });
                }
            }

            return new SplitCatalogueFieldsResult
            {
                Success = true,
                CatalogueFields = update_catalogue_fields
            };
        }
    }
}
