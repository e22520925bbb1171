/*
 * Creates a new record in a remote records service from an uploaded document, and describes the
 * fields a caller can fill in for that upload. GetBuiltinUploadFieldsAsync declares the fixed
 * fields, and GetCustomUploadFieldsAsync adds the extra field definitions that the service holds
 * for the chosen record type. UploadDocumentAsync reads the filled field set, resolves references
 * such as the record type and container through the service client, posts the file, and then
 * creates the record pointing at the stored file path. Both service-calling methods create a
 * client from the connector per call and dispose it before returning, and they turn exceptions
 * into RuntimeError results.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.QuabeVex.ContentManager.Common;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions.Uploads;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Shared.Core;
using IXVEVO.GARROLOR.ServiceModel;
using ServiceStack;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions
{
    /// <summary>
    /// Upload Provider which uploads documents to Content Manager to create a new record
    /// see https://www.hpe.com/au/en/software/content-manager.html 
    /// </summary>
    internal class NewRecordUploadProvider : IUpload
    {
        /// <summary>
        /// Field names shared by the declared field set and the switch in UploadDocumentAsync;
        /// renaming one here changes both the field a caller sees and the case that reads it, so a
        /// field set built with the old name would fall through the switch unread.
        /// </summary>
        private const string CONTAINER = "Container";
        private const string GENERATED_TITLE = "Title (Structured Part)";
        private const string RECORD_TYPE = "Record Type";
        private const string TITLE = "Title";
        private const string FINALISE = "Finalise";
        private const string ASSIGNEE_LOCATION = "AssigneeLoc";
        private const string SECURITY_CAVEAT = "Security Caveat";
        private const string SECURITY_LEVEL = "Security Level";

        /// <summary>
        /// Source of the service clients; each service-calling method creates its own client from
        /// it and disposes it within the call.
        /// </summary>
        private readonly Connector _connector;

        public NewRecordUploadProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // Uses the connection settings
            return true;
        }

        /// <summary>
        /// Returns a list of fields which are the built-in fields for this action
        /// </summary>
        public Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            // Title is the only field marked Required; Record Type alone is added with a non-empty
            // value, "Document", and with ValueRequiredTypes.Default, while the rest are optional.
            upload_field_set.AddField(TITLE, "", false, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.Required);
            upload_field_set.AddField(GENERATED_TITLE, "", false, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(RECORD_TYPE, "Document", true, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.Default);
            // Container accepts record identifier types; ResolveRecordField checks which one was
            // selected when the upload runs.
            upload_field_set.AddField(CONTAINER, "", false, UploadFieldTypes.RECORD_IDENTIFIER_TYPES, "Record Number", 0, 0, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(FINALISE, "", false, UploadFieldTypes.BOOLEAN_FIELD_TYPES, "Boolean", 0, 0, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(ASSIGNEE_LOCATION, "", false, UploadFieldTypes.LOCATION_TYPES, "Location", 0, 0, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(SECURITY_CAVEAT, string.Empty, false, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(SECURITY_LEVEL, string.Empty, false, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.NotRequired);

            // Lets callers enter fields of any name and any type beyond those declared above; the
            // switch in UploadDocumentAsync reads only the declared names.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = UploadFieldTypes.ALL_FIELD_TYPES;

            // Nothing here awaits, so the result is returned as an already completed task.
            return Task.FromResult(new ActionResult(StatusCodes.Success));
        }

        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            try
            {
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    // The record type comes from the current field set, so custom fields follow
                    // whichever type the caller has chosen; an empty value ends the call before
                    // any field definitions are requested.
                    var record_type = current_field_set.BuiltinFields[RECORD_TYPE].Value;
                    if (string.IsNullOrEmpty(record_type))
                    {
                        return new ActionResult(StatusCodes.RuntimeError, "A valid record type is required to get custom fields");
                    }

                    // The value is parsed as an object reference and reduced to a URI or name, the
                    // same reduction ResolveRecordTypeField applies during upload.
                    var record_type_uri_or_name = ObjectReference.Parse(record_type).GetUriOrName();

                    var field_definitions = await client.GetAllFieldDefinitionsForRecordTypeAsync(record_type_uri_or_name, null, cancellation_token).ConfigureAwait(false);
                    foreach (var field_definition in field_definitions)
                    {
                        // Names already present are skipped, so calling this again for the same
                        // record type adds no duplicates and leaves existing entries untouched.
                        if (!custom_fields.Contains(field_definition.Name.Value))
                        {
                            var field_type = GetCustomFieldType(field_definition);

                            // The length comes from the definition, or 0 when it carries none; the
                            // type name comes from GetCustomFieldType.
                            custom_fields.AddField(field_definition.Name.Value, string.Empty, false, UploadFieldTypes.CUSTOM_FIELD_TYPES, field_type, 0, field_definition.Length?.Value ?? 0, ValueRequiredTypes.NotRequired);
                        }
                    }

                    return new ActionResult(StatusCodes.Success);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the client is logged with its full text and
                // returned as a RuntimeError carrying only its message.
                context.Logger.LogError(ex, ex.ToString());
                return new ActionResult(StatusCodes.RuntimeError, "Get custom fields failed. Error = " + ex.Message);
            }
        }

        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            // Returns null for an ignored built-in field and otherwise its value; it serves
            // Finalise, which the switch below has no case for.
            string Up(string field_name) => upload_field_set.BuiltinFields[field_name].IsIgnored ? null : upload_field_set.BuiltinFields[field_name].Value;

            try
            {
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    // The record is filled in field by field and is sent only after the file
                    // upload. RecordBuilder receives this same instance along with the client and
                    // logger, and the security fields are applied through it rather than set
                    // directly.
                    var record = new Record();
                    var record_builder = new RecordBuilder(record, client, context.Logger);

                    #region [-- Builtin Fields --]
                    foreach (var upload_field in upload_field_set.BuiltinFields)
                    {
                        // Ignored and empty fields are skipped, so an empty Title or Record Type
                        // leaves that property unset rather than clearing it; Finalise and any
                        // names not listed in the switch pass through unmatched.
                        if (upload_field.IsIgnored || string.IsNullOrEmpty(upload_field.Value)) continue;

                        context.Logger.LogInformation($"Setting '{upload_field.Name}' = '{upload_field.Value}'");

                        switch (upload_field.Name)
                        {
                            case TITLE:

                                record.Title = upload_field.Value;

                                break;
                            case GENERATED_TITLE:

                                record.GeneratedTitle = upload_field.Value;

                                break;
                            case RECORD_TYPE:

                                // A record type that cannot be found stops the whole upload before
                                // the file is posted; on success the record carries only the
                                // type's URI.
                                var (record_type_result, record_type_reference) = await ResolveRecordTypeField(context, client, upload_field, cancellation_token).ConfigureAwait(false);
                                if (record_type_result.Status != StatusCodes.Success)
                                {
                                    return record_type_result;
                                }

                                record.RecordType = record_type_reference;

                                break;
                            case CONTAINER:

                                // A container that cannot be found, or whose value fails the URI
                                // check, ends the upload with that result; the file has not been
                                // posted yet at this point.
                                var (container_result, container_reference) = await ResolveRecordField(context, client, upload_field, cancellation_token).ConfigureAwait(false);
                                if (container_result.Status != StatusCodes.Success)
                                {
                                    return container_result;
                                }

                                record.Container = container_reference;

                                break;
                            case ASSIGNEE_LOCATION:

                                if (!string.IsNullOrEmpty(upload_field.Value))
                                {
                                    // The location value is parsed, and only its URI is sent,
                                    // wrapped as a location-type assignee.
                                    var assignee_location_reference = LocationReference.Parse(upload_field.Value);

                                    context.Logger.LogDebug("Setting Assignee = {Reference}", assignee_location_reference);

                                    record.SetAssignee = new SetAssignee
                                    {
                                        AssigneeType = AssigneeType.Location,
                                        NewAssignee = new LocationRef { Uri = assignee_location_reference.Uri.Value }
                                    };
                                }

                                break;
                            case SECURITY_CAVEAT:

                                // Several caveats arrive in one string separated by "|||". For "A
                                // ||| B|||" the split gives "A ", " B" and "", and trimming and
                                // dropping empties leaves ["A", "B"]. A value made only of
                                // separators yields an empty array, and no caveats are set.
                                var caveats = upload_field.Value?
                                                            .Split(new[] { "|||" }, StringSplitOptions.None)
                                                            .Select(s => s.Trim())
                                                            .Where(s => !string.IsNullOrEmpty(s))
                                                            .ToArray();

                                if (caveats.Length > 0)
                                {
                                    record_builder.SetSecurityCaveatsByName(caveats);
                                }

                                break;
                            case SECURITY_LEVEL:

                                // The level is passed by name; matching it to the service's level
                                // is left to RecordBuilder.
                                record_builder.SetSecurityLevelByName(upload_field.Value);

                                break;

                        }
                    }
                    #endregion


                    #region [-- Custom Fields --]

                    // Custom fields are parsed only after the built-in loop because the parse
                    // takes record.RecordType; when Record Type was ignored or empty, that
                    // argument is null.
                    context.Logger.LogInformation("Parsing custom fields");

                    // get the record type and additional field definitions as the bulk of the work in this method is not about discovering these
                    record.Fields = await UploadHelper.ParseCustomFieldsAsync(context.Logger, client, record.RecordType, upload_field_set.CustomFields, cancellation_token).ConfigureAwait(false);

                    #endregion


                    #region [-- Actions --]

                    // Finalise is read through Up, so an ignored field counts as absent; the value
                    // is converted with StringConverter, and only a true result marks the record
                    // final.
                    var finalise = Up(FINALISE);
                    if (!string.IsNullOrEmpty(finalise) && StringConverter.ConvertToBoolean(finalise))
                    {
                        context.Logger.LogInformation("Setting as final");

                        record.SetAsFinal = new SetAsFinal();
                    }

                    #endregion


                    context.Logger.LogInformation($"Opening file stream '{document_path}'");
                    // The file is opened read-only with FileShare.Read so other readers are not
                    // blocked, and it stays open until the record has been created.
                    using (var media_file_stream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        context.Logger.LogInformation("Uploading file: FileSize={Length}", media_file_stream.Length);
                        // The file goes up first because the record must carry the path the
                        // service returns for it; posting the record earlier would leave FilePath
                        // null.
                        var media_upload_response = await client.PostFileAsync(media_file_stream, Path.GetFileName(document_path), cancellation_token).ConfigureAwait(false);

                        record.FilePath = media_upload_response.FilePath;
                        context.Logger.LogInformation("Creating new record: TrimPath={FilePath}", media_upload_response.FilePath);
                        var put_record_response = await client.PostRecordAsync(record, cancellation_token).ConfigureAwait(false);

                        // A null or empty UpdateErrorResults counts as success: with null, the
                        // conditional Any() yields null, which does not equal true.
                        if (put_record_response.UpdateErrorResults?.Any() != true)
                        {
                            context.Logger.LogInformation("Create record was successful");

                            // Only the first result is read; its number becomes a Validation
                            // reference, and its URI, as text, becomes a Reference entry.
                            var reg = put_record_response.Results[0];
                            var uri = reg.Number?.Value;

                            document_references.Add("RecordNumber", "Record Number", uri, uri, uri, DocumentReferenceTypes.Validation);
                            document_references.Add("Uri", "Record URI", reg.Uri.ToString(), reg.Uri.ToString(), reg.Uri.ToString(), DocumentReferenceTypes.Reference);

                            return new ActionResult(StatusCodes.Success);
                        }

                        context.Logger.LogWarning("Create record failed");

                        // Each error is logged and is also returned as a "[code] message" string.
                        put_record_response.UpdateErrorResults.ForEach(e => context.Logger.LogWarning($"[{e.ErrorCode}] {e.Message}"));
                        var errors = put_record_response.UpdateErrorResults.Select(error => $"[{error.ErrorCode}] {error.Message}");

                        return new ActionResult(StatusCodes.RuntimeError, errors);
                    }
                }
            }
            catch (WebServiceException tex)
            {
                // Service errors are caught before the general handler, so the reply's
                // ErrorMessage is used instead of the exception's message.
                context.Logger.LogWarning(tex.ErrorMessage);

                return new ActionResult(StatusCodes.RuntimeError, "Create record failed, Error=" + tex.ErrorMessage);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing document file when the stream is opened,
                // becomes a RuntimeError with the exception's message.
                context.Logger.LogWarning("Create record failed. Error={ex}", ex);

                return new ActionResult(StatusCodes.RuntimeError, "Create record failed, Error=" + ex.Message);
            }
        }

        /// <summary>
        /// Looks up a record type by the URI or name parsed from the field. It returns either a
        /// failure result with a null reference, or success with a reference holding only the first
        /// match's URI. For zero matches, the message names the value that was searched for.
        /// </summary>
        private static async Task<(ActionResult Result, RecordTypeRef RecordType)> ResolveRecordTypeField(IContext context, TrimClientHelper client, ITargetField upload_field, CancellationToken cancellation_token)
        {
            var record_type_reference = ObjectReference.Parse(upload_field.Value);
            var uri_or_name = record_type_reference.GetUriOrName();

            var search = await client.GetRecordTypeByUriOrName(uri_or_name, cancellation_token).ConfigureAwait(false);
            if (search.TotalResults == 0)
            {
                context.Logger.LogWarning($"Could not find record type '{uri_or_name}'");

                return (new ActionResult(StatusCodes.RuntimeError, $"Could not find record type '{uri_or_name}'."), null);
            }

            var record_type = search.Results.First();
            return (new ActionResult(StatusCodes.Success), new RecordTypeRef { Uri = record_type.Uri });
        }

        /// <summary>
        /// Checks a record value and looks it up by URI or number. When the caller chose "Record
        /// Uri", the value must parse as a long, so "12345" passes and "REC/1" fails without a
        /// service call; any other selected type sends the text unchanged. Only the first result is
        /// used, and the returned reference holds just its URI.
        /// </summary>
        private static async Task<(ActionResult Result, RecordRef Record)> ResolveRecordField(IContext context, TrimClientHelper client, ITargetField upload_field, CancellationToken cancellation_token)
        {
            var uri_or_number = upload_field.Value;

            if (upload_field.SelectedType is "Record Uri")
            {
                if (!long.TryParse(upload_field.Value, out var _))
                {
                    context.Logger.LogWarning($" Value '{uri_or_number}' is not a valid URI. UploadField={upload_field.Name}");

                    return (new ActionResult(StatusCodes.RuntimeError, $"Value '{uri_or_number}' is not a valid URI. UploadField={upload_field.Name}"), null);
                }
            }

            context.Logger.LogInformation("Getting record info: UriOrNumber=" + uri_or_number);

            var record = await client.GetRecordAsync(uri_or_number, null, cancellation_token: cancellation_token).ConfigureAwait(false);
            if (record.TotalResults == 0)
            {
                context.Logger.LogWarning("Could not find record by uri or number: Value=" + uri_or_number);

                return (new ActionResult(StatusCodes.RuntimeError, $"Could not find record by Uri or Number '{uri_or_number}'."), null);
            }

            var container_ref = record.Results.First();
            return (new ActionResult(StatusCodes.Success), new RecordRef { Uri = container_ref.Uri });
        }


        /// <summary>
        /// Maps the definition's format to a field type name: MonetaryAmount and Decimal both give
        /// "Decimal", RecNum gives "Record Number", and any format not listed falls back to
        /// "String".
        /// </summary>
        private static string GetCustomFieldType(FieldDefinition field_definition)
        {
            return field_definition.Format.Value switch
            {
                UserFieldFormats.YorN => "Boolean",
                UserFieldFormats.Integer => "Integer",
                UserFieldFormats.LongInteger => "Long",
                UserFieldFormats.MonetaryAmount => "Decimal",
                UserFieldFormats.Decimal => "Decimal",
                UserFieldFormats.Date => "Date",
                UserFieldFormats.DateTime => "DateTime",
                UserFieldFormats.RecNum => "Record Number",
                _ => "String",
            };
        }
    }
}
