/*
 * Creates a new record in a content-management service from a local file and a set of mapped
 * upload fields. The host gets the built-in field list here. A browse handler lets the user pick a
 * record type. Custom field definitions are fetched for whatever record type the Record Type field
 * holds. The upload turns built-in fields into a Record, resolving the record type and container
 * through service queries, parses custom fields against that record type, posts the file, then
 * posts the record carrying the returned file path. Methods that call the service open their own
 * client through the connector, log failures and return a retryable result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.QuabeVex.ContentManager.Common;
using PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions.Uploads;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Shared.Core;
using IXVEVO.GARROLOR.ServiceModel;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions
{
    internal class NewRecordUploadProvider : IAsyncUploadDocument
    {
        #region Constants

        /// <summary>
        /// These names are the single key for each built-in field: GetBuiltinUploadFields declares
        /// fields under them and UploadDocumentAsync dispatches on upload_field.Name against them,
        /// so renaming one constant changes both sides together.
        /// </summary>
        private const string CONTAINER = "Container";
        private const string GENERATED_TITLE = "Title (Structured Part)";
        private const string RECORD_TYPE = "Record Type";
        private const string TITLE = "Title";
        private const string FINALISE = "Finalise";
        private const string ASSIGNEE_LOCATION = "AssigneeLoc";
        private const string SECURITY_CAVEAT = "Security Caveat";
        private const string SECURITY_LEVEL = "Security Level";

        #endregion

        /// <summary>
        /// Used only to open a service client for each operation that talks to the service; no
        /// client is kept between calls.
        /// </summary>
        private readonly Connector _connector;

        public NewRecordUploadProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }
        

        /// <summary>
        /// Only the Record Type field has a browse handler; for any other field name the method
        /// returns SUCCESS with field_value untouched.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings,
            ISettings upload_settings, IFieldSet current_field_set, string? field_name, ref string? field_value)
        {
            try
            {
                if (RECORD_TYPE.Equals(field_name))
                {
                    using (var client = _connector.CreateServiceClient(context, connection_settings))
                    {
                        // Blocks on the async call, because this interface method is synchronous.
                        RecordType[] record_types = client.GetRecordTypesAsync().GetAwaiter()
                            .GetResult().Results.ToArray();

                        // Names are projected in the same order as record_types, so an index
                        // chosen in the list form maps straight back to the matching RecordType.
                        var record_type_names = record_types.Select((RecordType i) => i.Name.Value).ToArray();

                        IEnumerable<int> selected_indices;
                        // field_value is written only when the form returns SUCCESS; any other
                        // form result leaves the old value and the method still returns SUCCESS.
                        if (context.GetService<IFormTools>().ShowChooseFromListForm("Record Types",
                                "Select a record type", record_type_names, Enumerable.Empty<int>(), false,
                                out selected_indices, null, new IntPtr?(context.OwnerWindowHandle)) ==
                            ActionResult.SUCCESS)
                        {
                            // If the form succeeds with no index selected, First throws
                            // InvalidOperationException, which the catch below turns into
                            // FAIL_RETRYABLE.
                            RecordType recordType = record_types[selected_indices.First()];
                            // Stores both name and URI in one string so later code can parse it
                            // with ObjectReference.Parse and query by whichever part GetUriOrName
                            // yields.
                            field_value = new ObjectReference(recordType.Name.Value, recordType.Uri)
                                .ToNameAndUriString();
                        }
                    }
                }                

                return ActionResult.SUCCESS;
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log, while the user sees only the exception
                // message.
                context.Logger.LogError(ex, ex.ToString());

                context.LogUserErrorMessage("Browse field failed. Error = " + ex.Message);

                return ActionResult.FAIL_RETRYABLE;
            }
        }

        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings,
            ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Record Type is the only field given a default value, "Document"; Title is declared
            // REQUIRED and the rest NOT_REQUIRED except Record Type's REQUIRED_WITH.
            upload_field_set.AddField(TITLE, "", false, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0,
                ValueRequiredTypes.REQUIRED, false);
            upload_field_set.AddField(GENERATED_TITLE, "", false, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.NOT_REQUIRED, false);
            upload_field_set.AddField(RECORD_TYPE, "Document", true, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0,
                ValueRequiredTypes.REQUIRED_WITH, true);
            upload_field_set.AddField(CONTAINER, "", false, UploadFieldTypes.RECORD_IDENTIFIER_TYPES,
                "Record Number", 0, 0, ValueRequiredTypes.NOT_REQUIRED, true);
            upload_field_set.AddField(FINALISE, "", false, UploadFieldTypes.BOOLEAN_FIELD_TYPES, "Boolean", 0,
                0, ValueRequiredTypes.NOT_REQUIRED, false);
            upload_field_set.AddField(ASSIGNEE_LOCATION, "", false, UploadFieldTypes.LOCATION_TYPES, "Location",
                0, 0, ValueRequiredTypes.NOT_REQUIRED, false);
            upload_field_set.AddField(SECURITY_CAVEAT, string.Empty, false, UploadFieldTypes.STRING_FIELD_TYPES, "String",
                0, 0, ValueRequiredTypes.NOT_REQUIRED, false);
            upload_field_set.AddField(SECURITY_LEVEL, string.Empty, false, UploadFieldTypes.STRING_FIELD_TYPES, "String",
                0, 0, ValueRequiredTypes.NOT_REQUIRED, false);
                        
            // Lets users type field names not declared above and pick any field type, so mappings
            // are not limited to this list.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = UploadFieldTypes.ALL_FIELD_TYPES;

            return ActionResult.SUCCESS;
        }

        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings,
            ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields,
            CancellationToken cancellation_token)
        {
            try
            {
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    // Custom fields depend on the record type, so this fails early with a
                    // retryable result when the Record Type field has no value yet.
                    var record_type = current_field_set.BuiltinFields[RECORD_TYPE].Value;
                    if (string.IsNullOrEmpty(record_type))
                    {
                        context.LogUserErrorMessage("A valid record type is required to get custom fields");
                        return ActionResult.FAIL_RETRYABLE;
                    }

                    // Accepts either the name-and-URI string written by the browse handler or a
                    // value typed by hand, and queries the service with what GetUriOrName returns.
                    var record_type_name = ObjectReference.Parse(record_type).GetUriOrName();


                    var field_defs = await client
                        .GetAllFieldDefinitionsForRecordTypeAsync(record_type_name).ConfigureAwait(false);

                    foreach (var field_definition in field_defs)
                    {
                        // Names already present are skipped, so calling this again does not add
                        // duplicate custom fields.
                        if (custom_fields.Contains(field_definition.Name.Value)) continue;

                        string field_type = GetFieldType(field_definition);

                        // The maximum length comes from the service definition, or 0 when the
                        // definition has none.
                        custom_fields.AddField(field_definition.Name.Value, string.Empty, false,
                            UploadFieldTypes.CUSTOM_FIELD_TYPES, field_type, 0, field_definition.Length?.Value ?? 0,
                            ValueRequiredTypes.NOT_REQUIRED);
                    }

                    return ActionResult.SUCCESS;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogError(ex, ex.ToString());

                context.LogUserErrorMessage("Get custom fields failed. Error = " + ex.Message);

                return ActionResult.FAIL_RETRYABLE;
            }
        }

        /// <summary>
        /// Maps a service field format to the type label used by the upload field set. CURRENCY and
        /// FLOAT both become "Decimal", TITLELINK becomes "Record Number" (the label the Container
        /// field uses), and any format not listed falls back to "String".
        /// </summary>
        private static string GetFieldType(FieldDefinition field_definition)
        {
            switch (field_definition.Format.Value)
            {
                case UserFieldFormats.BOOLEAN:
                    return "Boolean";
                case UserFieldFormats.INTEGER:
                    return "Integer";
                case UserFieldFormats.LONG:
                    return "Long";
                case UserFieldFormats.CURRENCY:
                    return "Decimal";
                case UserFieldFormats.FLOAT:
                    return "Decimal";
                case UserFieldFormats.DATE:
                    return "Date";
                case UserFieldFormats.DATETIME:
                    return "DateTime";
                case UserFieldFormats.TITLELINK:
                    return "Record Number";
                default:
                    return "String";
            }
        }

        /// <summary>
        /// Declares no upload settings and always reports success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions) => true;


        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings,
            ISettings upload_settings, IFieldSet upload_field_set, string document_path, string? index_file_path,
            IDocumentReferenceCollection document_references, IDocumentInfo? document_info, CancellationToken cancellation_token)
        {
            try
            {
                // Returns null for an ignored field; the loop below skips ignored fields too, so
                // Finalise, which has no case in the switch, is read through this helper.
                string GetValue(string field_name) => upload_field_set.BuiltinFields[field_name].IsIgnored
                    ? null
                    : upload_field_set.BuiltinFields[field_name].Value;

                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    // The record and the builder share one Record object, so security values set
                    // through the builder land on the same record that is posted.
                    var record = new Record();

                    var builder = new RecordBuilder(record, client, context.Logger);

                    foreach (var upload_field in upload_field_set.BuiltinFields)
                    {
                        // Ignored or empty fields are skipped entirely; an empty Record Type
                        // therefore leaves record.RecordType null when custom fields are parsed.
                        if (upload_field.IsIgnored || string.IsNullOrEmpty(upload_field.Value)) continue;
                        
                        context.Logger.LogInformation(
                            $"Setting '{upload_field.Name}' = '{upload_field.Value}'");

                        switch (upload_field.Name)
                        {
                            case TITLE:
                                record.Title = upload_field.Value;
                                break;
                            case GENERATED_TITLE:
                                record.GeneratedTitle = upload_field.Value;
                                break;
                            case RECORD_TYPE:
                                // A lookup failure returns at once, before any file is posted to
                                // the service.
                                var (action_record_type_ref, record_type_ref) = ResolveRecordTypeField(context, client, upload_field);
                                if (action_record_type_ref != ActionResult.SUCCESS) return action_record_type_ref;
                                record.RecordType = record_type_ref;
                                break;
                            case CONTAINER:
                                {
                                    // Braces scope action_result and record_ref to this case so
                                    // their names cannot clash with variables declared in other
                                    // cases.
                                    var (action_result, record_ref) = ResolveRecordField(context, client, upload_field);
                                    if (action_result != ActionResult.SUCCESS) return action_result;
                                    record.Container = record_ref;
                                }
                                break;
                            case ASSIGNEE_LOCATION:
                                // Check `IsNullOrEmpty` again as a Location is not required
                                if (string.IsNullOrEmpty(upload_field.Value)) continue;
                                // Only the parsed location's URI is sent; the location becomes the
                                // record's owner assignee.
                                var location_ref = LocationReference.Parse(upload_field.Value);
                                context.Logger.LogDebug("Setting Assignee = {Reference}", location_ref);
                                record.SetAssignee = new SetAssignee {
                                    AssigneeType = AssigneeType.Owner,
                                    NewAssignee = new LocationRef {
                                        Uri = location_ref.Uri.Value }
                                };
                                break;
                            case SECURITY_CAVEAT:
                                {
                                    // Splits on "|||", trims and drops blanks; for example "A |||
                                    // B|||  " becomes "A ", " B", "  ", then "A", "B", "", and
                                    // finally ["A", "B"].
                                    var caveats = upload_field.Value?
                                        .Split(new[]{ "|||" }, StringSplitOptions.None)
                                        .Select(s => s.Trim())
                                        .Where(s => !string.IsNullOrEmpty(s))
                                        .ToArray();
                                    // continue here moves to the next upload field, so a value
                                    // made only of separators and spaces sets no caveats.
                                    if (caveats == null || caveats.Length == 0) continue;
                                    builder.SetSecurityCaveatsByName(caveats);
                                }
                                break;
                            case SECURITY_LEVEL:
                                // The name is handed to the builder, which works out the matching
                                // security level.
                                builder.SetSecurityLevelByName(upload_field.Value);
                                break;
                        }
                    }

                    context.Logger.LogInformation("Parsing custom fields");

                    // Runs after the loop so the record type is already set whatever position
                    // Record Type has in the field set; it may still be null, as noted above.
                    record.Fields = UploadHelper.ParseCustomFields(context.Logger, client, record.RecordType, upload_field_set.CustomFields);
                    

                    var finalise = GetValue(FINALISE);
                    // Only a non-empty value that StringConverter reads as true marks the record
                    // final; an ignored Finalise field yields null and is skipped.
                    if (!string.IsNullOrEmpty(finalise) && StringConverter.ConvertToBoolean(finalise))
                    {
                        context.Logger.LogInformation("Setting as final");
                        record.SetAsFinal = new SetAsFinal();
                    }

                    context.Logger.LogInformation($"Opening file stream '{document_path}'");

                    // FileShare.Read lets other readers open the file while it is uploaded; the
                    // stream stays open until the record has been created.
                    using (var stream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        context.Logger.LogInformation("Uploading file: FileSize={Length}", stream.Length);

                        // The file is posted first because the record must reference the
                        // server-side path returned here.
                        var response = await client
                            .PostFileAsync(stream, Path.GetFileName(document_path), cancellation_token).ConfigureAwait(false);

                        record.FilePath = response.FilePath;

                        context.Logger.LogInformation("Creating new record: TrimPath={FilePath}",
                            response.FilePath);

                        var create_response = await client.PostRecordAsync(record, cancellation_token).ConfigureAwait(false);

                        // A null or empty error list counts as success.
                        if (create_response.UpdateErrorResults == null || !create_response.UpdateErrorResults.Any())
                        {
                            context.Logger.LogInformation("Create record was successful");

                            // Only the first result is read; its Number may be null, so a null
                            // record number can be stored.
                            var result = create_response.Results[0];

                            var record_number = result.Number?.Value;
                            var record_uri = result.Uri.ToString();

                            // The record number is kept with the document, while the URI is added
                            // as DoNotSave.
                            document_references.Add("RecordNumber", "Record Number", record_number, record_number,record_number, DocumentReferenceTypes.Keep);
                            document_references.Add("Uri", "Record URI", record_uri, record_uri, record_uri, DocumentReferenceTypes.DoNotSave);

                            return ActionResult.SUCCESS;
                        }

                        context.Logger.LogWarning("Create record failed");

                        context.LogUserErrorMessage("Create record failed");

                        // Each service error is both logged and shown to the user with its code.
                        create_response.UpdateErrorResults.ForEach(e =>
                        {
                            context.Logger.LogWarning($"[{e.ErrorCode}] {e.Message}");
                            context.LogUserErrorMessage($"[{e.ErrorCode}] {e.Message}");
                        });

                        return ActionResult.FAIL_RETRYABLE;
                    }
                }
            }
            catch (ServiceStack.WebServiceException wse)
            {
                // Placed before the general catch so service errors report the message from the
                // service response instead of the generic exception text.
                context.Logger.LogWarning(wse.ErrorMessage);

                context.LogUserErrorMessage($"Create record failed, Error={wse.ErrorMessage}");

                return ActionResult.FAIL_RETRYABLE;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning("Create record failed. Error={ex}", ex);

                context.LogUserErrorMessage($"Create record failed, Error={ex.Message}");

                return ActionResult.FAIL_RETRYABLE;
            }
        }

        /// <summary>
        /// Parses the field value as an ObjectReference and looks up the record type by URI or
        /// name. Zero matches gives FAIL_RETRYABLE with a null reference; otherwise the first
        /// match's URI is used, so one value that matches several types resolves to whichever the
        /// service lists first.
        /// </summary>
        private static (ActionResult, RecordTypeRef) ResolveRecordTypeField(
            IContext context,
            TrimClientHelper client,
            ITargetField upload_field)
        {
            var record_type_uri_or_name = ObjectReference.Parse(upload_field.Value).GetUriOrName();

            // Blocks on the async lookup, because this helper is synchronous.
            var response = client.GetRecordTypeByUriOrName(record_type_uri_or_name).GetAwaiter()
                .GetResult();
            if (response.TotalResults == 0)
            {
                context.Logger.LogWarning($"Could not find record type '{record_type_uri_or_name}'");
                context.LogUserErrorMessage($"Could not find record type '{record_type_uri_or_name}'.");
                return (ActionResult.FAIL_RETRYABLE, null);
            }

            return (
                ActionResult.SUCCESS,
                new RecordTypeRef
                {
                    Uri = response.Results.First().Uri
                });
        }

        /// <summary>
        /// Resolves the Container field to a record reference by URI or record number, failing
        /// retryably when the value is malformed or no record matches.
        /// </summary>
        private static (ActionResult, RecordRef) ResolveRecordField(
            IContext context,
            TrimClientHelper client,
            ITargetField upload_field)
        {
            var value = upload_field.Value;

            // A value of type "Record Uri" must parse as a long: "12345" passes and "REC/1" fails
            // here. Values of any other selected type go to the lookup unchanged.
            if (upload_field.SelectedType == "Record Uri" && !long.TryParse(upload_field.Value, out _))
            {
                context.Logger.LogWarning($" Value '{value}' is not a valid URI. UploadField={upload_field.Name}");
                context.LogUserErrorMessage($"Value '{value}' is not a valid URI. UploadField={upload_field.Name}");
                return (ActionResult.FAIL_RETRYABLE, null);
            }

            context.Logger.LogInformation("Getting record info: UriOrNumber={UriOrNumber}", value);

            // The lookup accepts either a URI or a record number, so one query covers both
            // identifier types.
            var response = client.GetRecordAsync(uriOrNumber: value).GetAwaiter().GetResult();
            if (response.TotalResults == 0)
            {
                context.Logger.LogWarning("Could not find record by uri or number: Value={Value}", value);
                context.LogUserErrorMessage($"Could not find record by Uri or Number '{value}'.");
                return (ActionResult.FAIL_RETRYABLE, null);
            }

            // As with record types, the first match wins when several records are returned.
            return (ActionResult.SUCCESS, new RecordRef { Uri = response.Results.First().Uri });
        }
    }
}
