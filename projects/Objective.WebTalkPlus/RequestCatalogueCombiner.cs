using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    /// <summary>
    /// Resolves updates of existing catalogues and fields with previous catalogue data. The Objective Web api requires
    /// the full catalogue data for a given catalogue no matter what field is being updated
    /// </summary>
    class RequestCatalogueCombiner
    {
        private readonly ILogger _logger;
        private readonly CatalogueRepository _catalogueRepository;

        public RequestCatalogueCombiner(ILogger logger, CatalogueRepository catalogue_repository)
        {
            _logger = logger;
            this._catalogueRepository = catalogue_repository;
        }

        /// <summary>
        /// Merges the given catalogue updates with the existing catalogue values. If a request catalogue does
        /// not include catalogue id it will attempt to be resolved using the given values provider
        /// </summary>
        /// <param name="catalogue_updates">Catalogue updates to apply</param>
        /// <param name="existing_catalogue_values_provider">Provides current catalogue values</param>
        /// <returns></returns>
        public async Task<IList<RequestCatalogue>> MergeWithExistingValues(
            IList<RequestCatalogue> catalogue_updates, ICatalogueValuesProvider existing_catalogue_values_provider)
        {
            var existing_catalogue_values = await existing_catalogue_values_provider.GetCatalogueValues()
                .ConfigureAwait(false);

            return await MergeWithExistingValues(catalogue_updates, existing_catalogue_values).ConfigureAwait(false);
        }


        /// <summary>
        /// Merges the given catalogue updates with the existing catalogue values. If a request catalogue does
        /// not include catalogue id it will attempt to be resolved using the existing values
        /// </summary>
        /// <param name="catalogue_updates">Catalogue updates to apply</param>
        /// <param name="existing_values">Existing catalogue values</param>
        /// <returns></returns>
        public async Task<IList<RequestCatalogue>> MergeWithExistingValues(
            IList<RequestCatalogue> catalogue_updates, IList<ResponseCatalogueValue> existing_values)
        {
            // Every existing catalogue is converted to a full request catalogue first, so the
            // result holds whole catalogues even where only one field changes.
            var merged_catalogues = await MapExistingCatalogueValues(existing_values).ConfigureAwait(false);

            foreach (var catalogue_update in catalogue_updates)
            {
                foreach (var update_field in catalogue_update.Fields)
                {
                    // The id check is done per field, so every field of an id-less update is
                    // looked up on its own and may land in different catalogues.
                    if (string.IsNullOrEmpty(catalogue_update.Id))
                    {
                        // a field was submitted without the catalogue is so we'll attempt to match
                        _logger.LogInformation("Resolving catalogue id for field {FieldId}", update_field.Id);

                        // Only catalogues already merged are searched, including ones added
                        // earlier in this loop; the first catalogue holding the field wins, and an
                        // unmatched field throws.
                        var target_catalogue = FindCatalogueWithField(merged_catalogues.Values, update_field.Id);

                        _logger.LogInformation("Matched field to catalogue id {CatalogueId}", target_catalogue.Id);

                        MergeFieldValueWithCatalogue(update_field, target_catalogue);
                    }
                    else if (merged_catalogues.ContainsKey(catalogue_update.Id) == true)
                    {
                        // we have an existing catalogue so we'll just update the field value

                        var target_catalogue = merged_catalogues[catalogue_update.Id];

                        MergeFieldValueWithCatalogue(update_field, target_catalogue);
                    }
                    else
                    {
                        // we don't have an existing catalogue so we'll resolve the catalogue and add it to the existing
                        // values

                        _logger.LogInformation("Adding new catalogue {CatalogueId} to catalogue values", catalogue_update.Id);

                        // Runs once per catalogue; later fields for the same id take the branch
                        // above because the catalogue was just added to the map.
                        var catalogue_def = await _catalogueRepository.GetCatalogueById(catalogue_update.Id)
                            .ConfigureAwait(false);

                        var new_catalogue_values = RequestCatalogueFromTemplate(catalogue_def);

                        merged_catalogues.Add(catalogue_update.Id, new_catalogue_values);

                        // The template omits read-only fields, so updating one of them throws in
                        // the merge.
                        MergeFieldValueWithCatalogue(update_field, new_catalogue_values);
                    }
                }
            }

            // The order follows dictionary enumeration, which is existing catalogues first and
            // then ones added here, but callers should not depend on it.
            return merged_catalogues.Values.ToArray();
        }

        /// <summary>
        /// Converts a catalogue into a request catalogue using the given catalogues field views to create
        /// the catalogue fileds
        /// </summary>
        /// <param name="catalogue"></param>
        /// <returns></returns>
        private static RequestCatalogue RequestCatalogueFromTemplate(ResponseCatalogue catalogue)
        {
            // Read-only fields are left out, since only editable fields are sent back.
            var fields = catalogue.FieldViews
                .Where(f => f.ReadOnly == false)
                .Select(f => new RequestField()
                {
                    Id = f.Field.Id,
                    //we'll add an empty field value. Updates like this are merged in based on the field id
                    Values = new[] { new RequestFieldValue() { Value = string.Empty } }
                })
                .ToArray();

            return new RequestCatalogue()
            {
                Id = catalogue.Id,
                Fields = fields
            };
        }

        /// <summary>
        /// Maps a list of existing request catalogues
        /// </summary>
        /// <param name="existing_catalogue_values"></param>
        /// <returns></returns>
        private async Task<Dictionary<string, RequestCatalogue>> MapExistingCatalogueValues(
            IEnumerable<ResponseCatalogueValue> existing_catalogue_values)
        {
            var catalogue_values = new List<RequestCatalogue>();

            foreach (var existing_catalogue_value in existing_catalogue_values)
            {
                _logger.LogInformation("Mapping existing values for catalogue {CatalogueId}", existing_catalogue_value.Catalogue.Id);

                // One definition lookup per existing catalogue, so the repository's caching
                // decides how many requests this makes.
                var catalogue_def = await _catalogueRepository.GetCatalogueById(existing_catalogue_value.Catalogue.Id)
                    .ConfigureAwait(false);

                var field_values = new List<RequestField>();

                foreach (var existing_field_value in existing_catalogue_value.FieldValues)
                {
                    // take every opportunity to warn about missing definitions or views... in theory this should never happen but 
                    // we'll keep the log warning just in case

                    var field_def = catalogue_def.FieldViews.FirstOrDefault(f => f.Field.Id == existing_field_value.Field.Id);

                    // Values for fields missing from the definition are dropped, so they are not
                    // sent back on update.
                    if (field_def == null)
                    {
                        //existing field value that doesn't exist in the catalogue definition
                        _logger.LogWarning(
                            "Could not find field view for existing field value: FieldId={FieldId}, CatalogueId={CatalogueId}",
                            existing_field_value.Field.Id, catalogue_def.Id);

                        continue;
                    }

                    // This result is used only for logging; the stored values are mapped again
                    // below, so the two are separate arrays.
                    var field_catalogue_values = MapFieldValuesOrEmpty(existing_field_value);

                    _logger.LogInformation(
                        "Using existing values {ExistingValues} for catalogue field {FieldId}. CatalogueId={CatalogueId}",
                        FormatFieldValuesForLogging(field_catalogue_values), existing_field_value.Field.Id, catalogue_def.Id);

                    field_values.Add(new RequestField()
                    {
                        Id = existing_field_value.Field.Id,
                        Values = MapFieldValuesOrEmpty(existing_field_value)
                    });
                }

                catalogue_values.Add(new RequestCatalogue()
                {
                    Id = existing_catalogue_value.Catalogue.Id,
                    Fields = field_values,
                });
            }

            // Throws on duplicate catalogue ids in the existing values, and the key comparison is
            // case-sensitive.
            return catalogue_values.ToDictionary(c => c.Id);
        }

        /// <summary>
        /// Maps a list of field values to request values. If the field does not contain any values then an empty list
        /// will be returned
        /// </summary>
        /// <param name="field_value"></param>
        /// <returns></returns>
        private static IList<RequestFieldValue> MapFieldValuesOrEmpty(ResponseFieldValue field_value)
        {
            // A null value list becomes an empty array, so the field is still sent, just with no
            // values.
            if (field_value.Values == null)
            {
                return Array.Empty<RequestFieldValue>();
            }

            var values = field_value.Values.Select(v => new RequestFieldValue()
            {
                Value = v.Value
            }).ToArray();

            return values;
        }

        /// <summary>
        /// Finds a catalogue with the given field id. This method requires a lot of loops so 
        /// used sparringly
        /// </summary>
        /// <param name="catalogues"></param>
        /// <param name="field_id"></param>
        /// <returns></returns>
        private static RequestCatalogue FindCatalogueWithField(IReadOnlyCollection<RequestCatalogue> catalogues, string field_id)
        {
            // Scans every field of every catalogue; with fields ids shared across catalogues, the
            // first catalogue in map order is chosen.
            return catalogues.FirstOrDefault(c => c.Fields.Any(f => f.Id.Equals(field_id, StringComparison.CurrentCultureIgnoreCase)))
                ?? throw new Exception($"Unable to resolve catalogue id for field {field_id}");
        }

        /// <summary>
        /// Merges the values for the given update field with the target catalogue overwriting
        /// existing values.
        /// </summary>
        /// <param name="update_field"></param>
        /// <param name="target_catalogue"></param>
        private void MergeFieldValueWithCatalogue(RequestField update_field, RequestCatalogue target_catalogue)
        {
            // The target field must already exist; new catalogues only contain editable fields
            // from their template.
            var target_field = target_catalogue.Fields.FirstOrDefault(f => f.Id.Equals(update_field.Id, StringComparison.CurrentCultureIgnoreCase))
                ?? throw new Exception($"Could not find target field {update_field.Id} in existing values for catalogue {target_catalogue.Id}");

            _logger.LogInformation(
                "Applying values {NewValues} to catalogue field {FieldId}. CatalogueId={CatalogueId}",
                FormatFieldValuesForLogging(update_field.Values), update_field.Id, target_catalogue.Id);

            // Copied to a new array, so later changes to the update's list do not reach the merged
            // catalogue; the values replace the old ones rather than being added to them.
            target_field.Values = update_field.Values.ToArray();
        }

        #region Logging helpers

        /// <summary>
        /// Formats the given field values as a comma delimited string
        /// in a format suitable for logging.
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private static string FormatFieldValuesForLogging(IList<RequestFieldValue> values)
        {
            // Example: one value "a" logs as "a", two values log as ["a", "b"], and a null or
            // empty list logs as [].
            if (values != null && values.Count == 1)
            {
                // more concise formatting when we have a single value
                return FormatFieldValueForLogging(values.First());
            }
            else
            {
                // multiple values representet as comma seperated quoted strings
                var string_values = values?.Select(FormatFieldValueForLogging) ?? Array.Empty<string>();
                var joined = string.Join(", ", string_values);

                return $"[{joined}]";
            }
        }

        /// <summary>
        /// Formats a single field value as a string wrapped in quotes.
        /// Null values will transform into the string "null". Quotes are
        /// escaped.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string FormatFieldValueForLogging(RequestFieldValue value)
        {
            if (value?.Value is null)
            {
                return "null";
            }

            // Only quotes are escaped; backslashes and line breaks are logged as they are.
            var value_string = value.Value.Replace(@"""", @"\""");

            return $@"""{value_string}""";
        }

        #endregion
    }
}
