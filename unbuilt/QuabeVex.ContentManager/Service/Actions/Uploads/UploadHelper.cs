/*
 * Turns the upload job's field mappings into a record update. GetTargetRecord resolves the
 * built-in Record field to a record, requesting its CheckedOutTo property. ParseCustomFieldsAsync
 * converts the other mapped fields into a FieldDictionary keyed by each field's search clause
 * name. The update provider calls GetTargetRecord first, because it then passes that record's type
 * to ParseCustomFieldsAsync. A value that cannot be parsed or matched raises an exception instead
 * of being skipped.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using IXVEVO.GARROLOR.ServiceModel;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions.Uploads
{
    internal static class UploadHelper
    {
        /// <summary>
        /// Both lookup paths call the same client method with the raw field text and request
        /// CheckedOutTo, which the provider reads to report who holds a checkout.
        /// </summary>
        public static Record GetTargetRecord(ILogger logger, TrimClientHelper client, ITargetField record_field)
        {
            string value = record_field.Value;

            switch (record_field.SelectedType)
            {
                // A record number is passed through unchecked, and the server call decides whether
                // it exists.
                case UploadFieldTypes.RECORD_NUMBER_FIELD_TYPE:
                    logger.LogInformation($"Getting record info: Number={value}");
                    return client.GetRecordUriAndCheckoutInfo(value, [PropertyIds.CheckedOutTo]);

                case UploadFieldTypes.RECORD_URI_FIELD_TYPE:
                // Record Uri and any unrecognised selected type share this path, which only
                // proceeds for text that parses as a long: '12345' is looked up, while 'AB/001' or
                // an empty value falls out of the switch.
                default:
                    if (long.TryParse(value, out long uri))
                    {
                        logger.LogInformation($"Getting record info: Uri={value}");
                        return client.GetRecordUriAndCheckoutInfo(value, [PropertyIds.CheckedOutTo]);
                    }
                    break;
            }

            // Only the URI path reaches this line, so the message speaks of an invalid URI even
            // when the selected type was not Record Uri.
            throw new Exception($"{record_field.Name} field value is not a valid URI: Value={record_field.Value}");
        }

        /// <summary>
        /// In the upload request, only certain field types are valid so filter the fields to just those that
        /// are valid before converting to a TRIM FieldDictonary that can be passed to TRIM when updating record
        /// metadata.
        /// </summary>
        public static async Task<FieldDictionary> ParseCustomFieldsAsync(ILogger logger, TrimClientHelper client, RecordTypeRef record_type, IFieldsView<ITargetField> custom_fields, CancellationToken cancellation_token)
        {
            // When nothing is mapped, no field definitions are needed, so the server round trip is
            // skipped.
            if (!custom_fields.Any())
                // Return empty array, we already have the required RecordType or RecordUri specified
                return new FieldDictionary();

            // Fetches the record type's field definitions, asking only for SearchClauseName,
            // because the update is keyed by that name and not by the display name the user typed.
            var result = await client.GetAllFieldDefinitionsForRecordTypeAsync(record_type.Uri.ToString(), ["SearchClauseName"], cancellation_token).ConfigureAwait(false);

            FieldDictionary fields = new();

            foreach (var custom_field in custom_fields)
            {
                // Ignored mappings are left out entirely, so they neither fail the lookup nor
                // produce an entry.
                if (!custom_field.IsIgnored)
                {
                    // Matches the typed name to a definition name, ignoring case under the current
                    // culture. An unknown name stops the whole upload instead of skipping the
                    // field.
                    var search_clause_name = (result
                        .FirstOrDefault(f => string.Equals(f.Name.Value, custom_field.Name, StringComparison.CurrentCultureIgnoreCase))
                            ?? throw new Exception($"Could not find field definition by name '{custom_field.Name}' for record type '{record_type.Uri}'"))
                        .SearchClauseName.Value;

                    // Configure the custom field within the record
                    logger.LogInformation("Updating field: Id='{Id}  Name='{Name}' SelectedType='{SelectedType}' Value='{Value}'", search_clause_name, custom_field.Name, custom_field.SelectedType, custom_field.Value);

                    // Stays null for an empty value of every type except Boolean, and that null is
                    // still added under the field's key.
                    ITrimProperty field = null;

                    // Dispatches on the type the user selected, not the definition's own type; no
                    // mismatch between the two is checked here.
                    switch (custom_field.SelectedType)
                    {
                        case UploadFieldTypes.BOOLEAN_FIELD_TYPE:
                            field = ParseBooleanField(custom_field);
                            break;
                        case UploadFieldTypes.DATE_FIELD_TYPE:
                            // The format needs exactly a four-digit year, a two-digit month and a
                            // two-digit day joined by hyphens. Slashes, single digits or a
                            // trailing time all throw.
                            if (string.IsNullOrEmpty(custom_field.Value))
                            {
                                field = null;
                            }
                            else if (DateTime.TryParseExact(
                                    custom_field.Value,
                                    "yyyy'-'MM'-'dd",
                                    CultureInfo.InvariantCulture,
                                    DateTimeStyles.AssumeLocal,
                                    out DateTime date1))
                            {
                                field = new TrimDateTime
                                {
                                    IsClear = false,
                                    IsTimeClear = true,
                                    DateTime = date1,
                                };
                            }
                            else
                            {
                                throw new Exception($"Could not parse Date value '{custom_field.Value}'");
                            }
                            break;
                        case UploadFieldTypes.DATE_TIME_FIELD_TYPE:
                            // The format needs a 'T' separator, seconds and an offset such as
                            // +10:00. Since an offset is always present, the result is converted
                            // to local time on the machine running this code, and AssumeLocal has
                            // no effect.
                            if (string.IsNullOrEmpty(custom_field.Value))
                            {
                                field = null;
                            }
                            else if (DateTime.TryParseExact(
                                    custom_field.Value,
                                    "yyyy'-'MM'-'dd'T'HH':'mm':'sszzz",
                                    CultureInfo.InvariantCulture,
                                    DateTimeStyles.AssumeLocal,
                                    out DateTime date))
                            {
                                field = new TrimDateTime
                                {
                                    IsClear = false,
                                    IsTimeClear = false,
                                    DateTime = date
                                };
                            }
                            else
                            {
                                throw new Exception($"Could not parse DateTime value '{custom_field.Value}'");
                            }
                            break;
                        case UploadFieldTypes.DECIMAL_FIELD_TYPE:
                            // TryParse uses the current culture, so whether '1.5' or '1,5' is
                            // accepted depends on the machine's regional settings.
                            if (string.IsNullOrEmpty(custom_field.Value))
                            {
                                field = null;
                            }
                            else if (decimal.TryParse(custom_field.Value, out decimal dec))
                            {
                                field = new TrimProperty<decimal>
                                {
                                    Value = dec
                                };
                            }
                            else
                            {
                                throw new Exception($"Could not parse Decimal value '{custom_field.Value}'");
                            }
                            break;
                        case UploadFieldTypes.INTEGER_FIELD_TYPE:
                            // A value outside the 32-bit range, such as 3000000000, fails to parse
                            // and throws; the Long type accepts it.
                            if (string.IsNullOrEmpty(custom_field.Value))
                            {
                                field = null;
                            }
                            else if (int.TryParse(custom_field.Value, out int value))
                            {
                                field = new TrimProperty<int>
                                {
                                    Value = value
                                };
                            }
                            else
                            {
                                throw new Exception($"Could not parse Integer value '{custom_field.Value}'");
                            }
                            break;
                        case UploadFieldTypes.LONG_FIELD_TYPE:
                            if (string.IsNullOrEmpty(custom_field.Value))
                            {
                                field = null;
                            }
                            else if (long.TryParse(custom_field.Value, out long lon))
                            {
                                field = new TrimProperty<long>
                                {
                                    Value = lon
                                };
                            }
                            else
                            {
                                throw new Exception($"Could not parse Long value '{custom_field.Value}'");
                            }
                            break;
                        case UploadFieldTypes.STRING_FIELD_TYPE:
                        // Any type without its own case, including Record Number, Record Uri and
                        // Location, is sent as a plain string.
                        default:
                            if (string.IsNullOrEmpty(custom_field.Value))
                            {
                                field = null;
                            }
                            else
                            {
                                field = new TrimStringProperty
                                {
                                    Value = custom_field.Value
                                };
                            }
                            break;
                    }

                    // Keys come from the matched definition, so two mappings whose names differ
                    // only in case resolve to the same key here.
                    fields.Add(search_clause_name, field);
                }
            }

            return fields;
        }

        /// <summary>
        /// Matched case-insensitively under the current culture, so 'yes', 'y' and 'TRUE' all count
        /// as true.
        /// </summary>
        private readonly static string[] BOOLEAN_TRUE_VALUES =
        [
            "True",
            "T",
            "Yes",
            "Y",
            "1"
        ];

        /// <summary>
        /// Text in neither list, such as '2' or 'maybe', makes ParseBooleanField throw.
        /// </summary>
        private readonly static string[] BOOLEAN_FALSE_VALUES =
        [
            "False",
            "F",
            "No",
            "N",
            "0"
        ];

        /// <summary>
        /// An empty value yields a property whose Value is null instead of a null property, so a
        /// non-ignored Boolean field always contributes a non-null entry.
        /// </summary>
        private static TrimProperty<bool> ParseBooleanField(ITargetField custom_field)
        {
            // Configure the custom field
            if (string.IsNullOrEmpty(custom_field.Value))
                return new TrimProperty<bool> { Value = null };
            else if (BOOLEAN_TRUE_VALUES.Contains(custom_field.Value, StringComparer.CurrentCultureIgnoreCase))
                return new TrimProperty<bool> { Value = true };
            else if (BOOLEAN_FALSE_VALUES.Contains(custom_field.Value, StringComparer.CurrentCultureIgnoreCase))
                return new TrimProperty<bool> { Value = false };
            else
                throw new Exception($"Could not parse Boolean value '{custom_field.Value}'");
        }
    }
}
