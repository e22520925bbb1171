/*
 * Parses a pipe-separated list of DocumentType:Field:Value triples into catalogue update requests,
 * with one RequestCatalogue per document type holding all of its fields. A part without exactly
 * three colon-separated pieces fails the whole parse and returns the error with no catalogues.
 * Null or empty input succeeds with an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
{
    internal class CatalogueFieldUpdatesParser
    {
        readonly ILogger _logger;

        public CatalogueFieldUpdatesParser(ILogger logger)
        {
            _logger = logger;
        }

        public CatalogueFieldUpdatesParserResult Parse(string input)
        {
            // Document types match case-insensitively, so "Report" and "report" share one
            // catalogue, and its Id keeps the spelling seen first.
            var parts = new Dictionary<string, RequestCatalogue>(StringComparer.CurrentCultureIgnoreCase);
            if (!string.IsNullOrEmpty(input))
            {
                // Empty entries are dropped, so "a:b:c||d:e:f" or a trailing pipe still yields
                // only the real parts.
                var catalogue_fields = input.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var field in catalogue_fields)
                {
                    // A value containing ':' yields more than three pieces and is rejected; for
                    // example, "Doc:Time:10:30" gives four.
                    var part = field.Split(':');
                    if (part.Count() != 3)
                    {
                        _logger.LogWarning("Update Catalogue Fields is formatted incorrectly: Part='" + field + "'");
                        return new CatalogueFieldUpdatesParserResult
                        {
                            Success = false,
                            ErrorMessage = "Update Catalogue Fields is formatted incorrectly: Part='" + field + "'"
                        };
                    }

                    var document_type = part.ElementAt(0);
                    var field_name = part.ElementAt(1);
                    var catalogue_value = part.ElementAt(2);

                    if (!parts.TryGetValue(document_type, out var request_catalogue))
                    {
                        request_catalogue = new RequestCatalogue
                        {
                            Id = document_type, // This is document type because the catalogue has the same name as the document type.
                            Fields = new List<RequestField>()
                        };
                        parts.Add(document_type, request_catalogue);
                    }
                    // Repeating a field for the same type adds a second RequestField rather than
                    // merging the values.
                    request_catalogue.Fields.Add(new RequestField
                    {
                        Id = field_name,
                        Values = new List<RequestFieldValue>
                        {
                            new RequestFieldValue
                            {
                                Value = catalogue_value
                            }
                        }
                    });
                }
            }

            var result = new CatalogueFieldUpdatesParserResult
            {
                Success = true,
                CatalogueFields = parts.Values.ToList()
            };
            return result;
        }
    }

    /// <summary>
    /// CatalogueFields is set only on success and ErrorMessage only on failure; the other stays
    /// null.
    /// </summary>
    internal class CatalogueFieldUpdatesParserResult
    {
        public bool Success { get; set; }
        public List<RequestCatalogue> CatalogueFields { get; set; }
        public string ErrorMessage { get; set; }
    }
}
