/*
 * Turns the fields of an upload into an eDOCS document profile and sends a local file to the
 * server in one of three ways: as a new document in a folder, as a new version of an existing
 * document, or as new contents for that document's latest version. The built-in fields come from a
 * fixed list. Custom fields are read from the columns of the chosen profile form, so the built-in
 * values must exist before custom fields are asked for. Each call gets a client from the shared
 * connector and disposes it when the call ends. The upload first folds every non-empty field into
 * a profile, then picks one operation, then links any related documents to the result and reports
 * its document number and, when returned, its version ID. Failures are logged and returned as an
 * error result rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest.Service.Actions
{
    /// <summary>
    /// Implements the upload action in three calls. GetBuiltinUploadFieldsAsync declares the fixed
    /// fields. GetCustomUploadFieldsAsync reads two of those built-in values to find extra columns.
    /// UploadDocumentAsync consumes all of them.
    /// </summary>
    [ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload a new document or revision.")]
    class UploadDocumentProvider : IUpload
    {
        #region Constants

        private const string DOCUMENT_NAME = "DOCNAME";           // The document's name, you can specify any of the following:
        private const string APPLICATION_ID = "APP_ID";             // The first three characters of this field determine the application icon that is used to represent the document.
        private const string AUTHOR_ID = "AUTHOR_ID";             // The document author's user ID.
        private const string DOCUMENT_TRUSTEES = "Document Trustees"; // Format is [USER_ID||(P|G)||RIGHTS]|||[USER_ID||(P|G)||RIGHTS].
        private const string PARENT_DOCUMENT_NUMBER = "Parent Document Number";    // The document that this document will become a version of.
        private const string REPLACE_DOCUMENT = "Replace Parent Document Number";    // The document whose latest version contents will be replaced.
        private const string PARENT_FOLDER_NUMBER = "Parent Folder Number";     // The folder that this document will reside in.
        private const string DOCUMENT_IS_RELATED_TO = "Document Is Related To"; // The documents that this document will be associated with.
        private const string PROFILE_FORM = "PROFILE_FORM"; // This specifies the profile form used to profile the document.
        private const string STORAGE = "STORAGE";         // The document storage used on the eDOCS server.
        private const string TYPIST_ID = "TYPIST_ID";         // The document typist's user ID.
        private const string TYPE_ID = "TYPE_ID";           // The metadata angel type ID, this is a shortcut to applying manual search terms to a document. It is comprised of three parts (<TYPEID><CHILDID><DOCTYPEID>),each part is separated by two vertical pipes ||.
        private const string VERSION_COMMENT = "VERSION_COMMENT"; // The document version's comment.
        /// <summary>
        /// When the trustees field equals this text, ignoring case, no trustee list is parsed and
        /// only the default-rights property is sent.
        /// </summary>
        private const string INHERIT_FROM_DEFAULTS = "INHERIT_FROM_DEFAULTS";

        /// <summary>
        /// Type names offered for fields. FormatProfileColumnValue matches them after upper-casing,
        /// so "Date" and "DATE" behave the same.
        /// </summary>
        private const string FIELD_TYPE_STRING = "String";
        private const string FIELD_TYPE_BOOLEAN = "Boolean";
        private const string FIELD_TYPE_CURRENCY = "Currency";
        private const string FIELD_TYPE_DATE = "Date";
        private const string FIELD_TYPE_DECIMAL = "Decimal";
        private const string FIELD_TYPE_INTEGER = "Integer";
        private const string FIELD_TYPE_TEXT = "Text";
        #endregion Constants

        /// <summary>
        /// Supplies a client through GetOrCreateClientAsync on every call. The client is disposed
        /// by each caller's using block, so no client outlives a single action call.
        /// </summary>
        private readonly Connector _connector;

        /// <summary>
        /// Allowed-type list for every built-in field, so built-ins can only be typed as String.
        /// </summary>
        private readonly string[] STRING_ONLY = new[] { FIELD_TYPE_STRING };

        /// <summary>
        /// The seven types that users may pick for custom fields; the same array is also published
        /// as the field set's available types.
        /// </summary>
        private readonly string[] UPLOAD_FIELD_TYPES = new[]
        {
            FIELD_TYPE_STRING,
            FIELD_TYPE_BOOLEAN,
            FIELD_TYPE_CURRENCY,
            FIELD_TYPE_DATE,
            FIELD_TYPE_DECIMAL,
            FIELD_TYPE_INTEGER,
            FIELD_TYPE_TEXT
        };

        #region Constructor

        public UploadDocumentProvider(Connector connector)
        {
            // A null connector fails at construction rather than later inside an upload call.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        #endregion Constructor

        #region IActionProvider

        /// <summary>
        /// The action declares no settings of its own and always reports success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }

        #endregion IActionProvider

        #region IUpload

        /// <summary>
        /// Registers the thirteen built-in fields synchronously and returns an already completed
        /// task. Of these, only the document name is required always; the rest are optional. Parent
        /// document, replace document and parent folder are the values that later choose the upload
        /// operation.
        /// </summary>
        public System.Threading.Tasks.Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, System.Threading.CancellationToken cancellation_token)
        {
            upload_field_set.AddField(DOCUMENT_NAME, string.Empty, false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Always);
            // This non-empty default value reaches the profile's ApplicationId unless the user
            // clears it, because the upload loop copies every non-empty field.
            upload_field_set.AddField(APPLICATION_ID, "ACROBAT", true, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);
            upload_field_set.AddField(AUTHOR_ID, string.Empty, false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);
            upload_field_set.AddField(DOCUMENT_TRUSTEES, string.Empty, false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);
            upload_field_set.AddField(PARENT_DOCUMENT_NUMBER, string.Empty, false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);
            upload_field_set.AddField(REPLACE_DOCUMENT, string.Empty, false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);
            upload_field_set.AddField(PARENT_FOLDER_NUMBER, string.Empty, false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);
            // Default form name. GetCustomUploadFieldsAsync uses it to look up columns, and the
            // upload copies it into NewProfileData.FormName, overriding "DEFAULT".
            upload_field_set.AddField(PROFILE_FORM, "DEF_PROF", false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);
            upload_field_set.AddField(STORAGE, string.Empty, false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);
            upload_field_set.AddField(TYPIST_ID, string.Empty, false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);
            upload_field_set.AddField(TYPE_ID, string.Empty, false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);
            upload_field_set.AddField(VERSION_COMMENT, string.Empty, false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);
            upload_field_set.AddField(DOCUMENT_IS_RELATED_TO, string.Empty, false, STRING_ONLY, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Never);

            // Set upload types
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            // Lets users enter field names beyond the ones registered here and choose from the
            // seven types listed above.
            upload_field_set.AvailableFieldTypes = UPLOAD_FIELD_TYPES;

            return System.Threading.Tasks.Task.FromResult(new ActionResult(StatusCodes.Success));
        }

        /// <summary>
        /// Adds one custom field per column of the selected profile form that is not already
        /// present. A failed client lookup returns its own status and message unchanged. Any
        /// exception is logged and turned into an error result.
        /// </summary>
        public async System.Threading.Tasks.Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, System.Threading.CancellationToken cancellation_token)
        {
            try
            {
                var (status_code, client, message) = await _connector.GetOrCreateClientAsync(context, connection_settings);
                if (status_code != StatusCodes.Success)
                {
                    return new ActionResult(status_code, message);
                }

                // Disposing the client here also covers the early return, so the connection is
                // released on every path out of the block.
                using (client)
                {
                    // Both values are read straight from the built-in fields, so those fields must
                    // already have been defined by GetBuiltinUploadFieldsAsync, or the indexer
                    // lookup has nothing to find.
                    var profile_form = current_field_set.BuiltinFields[PROFILE_FORM].Value;
                    var application_id = current_field_set.BuiltinFields[APPLICATION_ID].Value;

                    // Get the existing metadata schema from the server
                    context.LogDebugMessage(LogLevel.Debug, $"Get profile column details for form '{profile_form}'");

                    // Get the metadata columns associated with the chosen profile form
                    var column_details = await client.FormsColumnsByIdGetAsync(profile_form, client.ConnectionInfo.Library);

                    // Loop each column
                    foreach(var column_pair in column_details)
                    {
                        var column_name = column_pair.Key;

                        // Only Date and Integer columns keep their own type. Every other column
                        // type becomes String, so, for example, a boolean column is offered as
                        // String by default.
                        var column_type = column_pair.Value.Type switch
                        {
                            ColumnTypes.Date => "Date",
                            ColumnTypes.Integer => "Integer",

                            // Treat all other fields as strings...
                            _ => FIELD_TYPE_STRING
                        };

                        // Check builtin fields (don't add again)
                        if (!current_field_set.Contains(column_name))
                        {
                            // Check custom fields (don't add again)
                            if (!custom_fields.Contains(column_name))
                            {
                                // The default type comes from the column, but the user may still
                                // switch it to any of the seven upload types. Names already in the
                                // built-in set or added earlier are skipped, so repeated calls do
                                // not duplicate fields.
                                custom_fields.AddField(column_name, string.Empty, false, UPLOAD_FIELD_TYPES, column_type, 0, 0, ValueRequiredTypes.Never);
                            }
                        }
                    }

                    return new ActionResult(StatusCodes.Success);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged before its message is folded into the returned error
                // text.
                context.LogException(LogLevel.Error, ex, false);

                return new ActionResult(StatusCodes.Error, $"Get Custom Fields Error = {ex.Message}");
            }
        }

        /// <summary>
        /// Builds a profile from the field values, then takes the first matching branch. A parent
        /// document number wins over a replace number, and a new document is uploaded only when
        /// both are empty. Inner failures return branch-specific messages. Anything else, such as a
        /// missing file or a bad trustee number, reaches the outer catch.
        /// </summary>
        public async System.Threading.Tasks.Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, System.Threading.CancellationToken cancellation_token)
        {
            try
            {
                // Get client configuration.
                var (status_code, client, message) = await _connector.GetOrCreateClientAsync(context, connection_settings);
                if (status_code != StatusCodes.Success)
                {
                    return new ActionResult(status_code, message);
                }

                using (client)
                {
                    // Get user field values and create an upload profile.
                    context.LogDebugMessage(LogLevel.Debug, "Gathering system and user defined field values.");

                    // Starts with form "DEFAULT" and an empty property bag. Later fields overwrite
                    // the form name or add properties.
                    var profile = new DocumentProfile
                    {
                        AdditionalProperties = new Dictionary<string, object>(),    // any additional fields we wish to apply to the uploaded document
                        NewProfileData = new NewProfileData { FormName = "DEFAULT" },
                    };

                    // to be populated with associations as so "[LIBRARY]:[DOCNUM]"
                    var document_associations = new List<string>();

                    // Fields with a case here set profile properties. The parent, replace, folder
                    // and version-comment fields have no case of their own and are read directly
                    // after this loop.
                    foreach (var field in upload_field_set.Fields)
                    {
                        // Empty values are skipped entirely, so a cleared field leaves the
                        // profile's default untouched.
                        if (!string.IsNullOrEmpty(field.Value))
                        {
                            context.LogDebugMessage(LogLevel.Debug, $"Setting '{field.Name}' = '{field.Value}'");

                            switch (field.Name)
                            {
                                case APPLICATION_ID:
                                    profile.ApplicationId = field.Value;  // Desktop icon
                                    break;

                                case AUTHOR_ID:
                                    profile.AuthorId = field.Value;
                                    break;

                                case DOCUMENT_NAME:
                                    profile.DocumentName = field.Value;
                                    break;

                                case DOCUMENT_IS_RELATED_TO:
                                    // Example: "123|||456" yields two entries; empty pieces from
                                    // leading, trailing or doubled separators are dropped.
                                    var associations = field.Value.Split(new[] { "|||" }, StringSplitOptions.RemoveEmptyEntries);
                                    for (var association_index = 0; association_index < associations.Length; association_index++)
                                    {
                                        // we need to specify version and library, assume default version
                                        var association = associations[association_index];

                                        // Each number is prefixed with the connected library. For
                                        // library L, the entries above become "L:123" and "L:456".
                                        document_associations.Add($"{client.ConnectionInfo.Library}:{association}");
                                    }
                                    break;

                                case DOCUMENT_TRUSTEES:
                                    // Both outcomes add DEFAULT_RIGHTS = "1". Only the non-inherit
                                    // branch also parses the value into explicit trustees.
                                    if (field.Value.Equals(INHERIT_FROM_DEFAULTS, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        context.LogDebugMessage(LogLevel.Debug, "Setting 'DEFAULT_RIGHTS' = '1'");

                                        profile.AdditionalProperties.Add("DEFAULT_RIGHTS", "1");
                                    }
                                    else
                                    {
                                        context.LogDebugMessage(LogLevel.Debug, "Setting 'DEFAULT_RIGHTS' = '1'");

                                        profile.AdditionalProperties.Add("DEFAULT_RIGHTS", "1");

                                        // A non-numeric rights part makes int.Parse throw here,
                                        // which ends the upload through the outer catch.
                                        profile.NewProfileData.Security = ParseDocumentTrustees(new ContextLogger(context), field.Value);
                                    }
                                    break;

                                case PROFILE_FORM:
                                    profile.NewProfileData.FormName = field.Value;
                                    break;

                                case STORAGE:
                                    profile.StorageId = field.Value; // Default document store - RECFILE
                                    break;

                                case TYPE_ID:
                                    profile.TypeId = field.Value; // Metadata Angel - Look up workspace for getting data
                                    break;

                                case TYPIST_ID:
                                    profile.TypistId = field.Value;
                                    break;

                                // Any field not named above is sent as an extra profile property
                                // only if the user defined it as a custom field. Other built-in
                                // fields fall through here without effect.
                                default:
                                    if (field.Definition.IsUserCustom)
                                    {
                                        var field_value = FormatProfileColumnValue(new ContextLogger(context), field.Value, field.SelectedType);

                                        // Dictionary.Add throws if the key already exists, for
                                        // example a custom field named DEFAULT_RIGHTS alongside
                                        // trustees, and that ends the upload through the outer
                                        // catch.
                                        profile.AdditionalProperties.Add(field.Name, field_value);
                                    }
                                    break;
                            }
                        }
                    }

                    // Set by whichever branch runs. Each branch either assigns it or returns, so
                    // it is always assigned before use below.
                    ListResponse<Item> response;

                    // Decide which operation needs to be performed.
                    if (!string.IsNullOrEmpty(upload_field_set.BuiltinFields[PARENT_DOCUMENT_NUMBER].Value))
                    {
                        // Upload a new version.
                        var parent_document_number = upload_field_set.BuiltinFields[PARENT_DOCUMENT_NUMBER].Value;

                        // Only name, author and typist are copied from the gathered profile. The
                        // other gathered values are not passed to the version call.
                        var version_profile = new VersionProfile();

                        // Copy over parameters.
                        version_profile.DocumentName = profile.DocumentName;
                        version_profile.AuthorId = profile.AuthorId;
                        version_profile.TypistId = profile.TypistId;

                        // The version comment is used only on this branch; the other two
                        // operations never read it.
                        if (!string.IsNullOrEmpty(upload_field_set.BuiltinFields[VERSION_COMMENT].Value))
                        {
                            version_profile.Comment = upload_field_set.BuiltinFields[VERSION_COMMENT].Value;
                            context.LogDebugMessage(LogLevel.Debug, $"Setting 'VERSION_COMMENT' = '{version_profile.Comment}'");
                        }

                        context.LogDebugMessage(LogLevel.Debug, $"Upload new version: DOCNUMBER={parent_document_number}");

                        // The file is opened read-only and shared for reading, and closed once the
                        // call finishes. A missing file throws here, outside the inner try, so it
                        // reaches the outer catch.
                        using (var file_stream = new System.IO.FileStream(document_path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                        {
                            try
                            {
                                var file_name = System.IO.Path.GetFileName(document_path);

                                // Task.Run unwraps the inner task, so awaiting it yields the
                                // server's list response directly.
                                response = await System.Threading.Tasks.Task.Run(() => client.DocumentsVersionsByIdAndVersionPostAsync(parent_document_number, "0", client.ConnectionInfo.Library, file_stream, file_name, version_profile));
                            }
                            catch (Exception ex)
                            {
                                context.LogException(LogLevel.Error, ex, false);

                                return new ActionResult(StatusCodes.Error, $"Upload new version failed. Error = {ex.Message}");
                            }
                        }
                    }

                    else if (!string.IsNullOrEmpty(upload_field_set.BuiltinFields[REPLACE_DOCUMENT].Value))
                    {
                        // Replace the contents of the most recent version.
                        var parent_document_number = upload_field_set.BuiltinFields[REPLACE_DOCUMENT].Value;

                        // The version ID is used to lock the document, and the label addresses the
                        // version whose contents are replaced.
                        string version_id;
                        string version_label;

                        Item document;

                        // Get the document.
                        try
                        {
                            context.LogDebugMessage(LogLevel.Debug, $"Getting document info: DOCNUMBER={parent_document_number}");

                            document = await client.DocumentsProfileByIdGetAsync(parent_document_number, client.ConnectionInfo.Library);

                            context.LogDebugMessage(LogLevel.Debug, "Getting latest version info");

                            // Versions are sorted ascending and the last one is taken as the
                            // latest. An empty list makes Last throw, which returns the replace
                            // error below.
                            var version = (await client.DocumentsVersionsByIdGetAsync(parent_document_number, client.ConnectionInfo.Library, 0, 100, null, "VERSION_ID", null))
                                .List
                                .OrderBy(it => it.Version)
                                .Last();

                            // VERSION_ID maps to document['properties']['version_id']
                            version_id = Convert.ToString(version.AdditionalProperties["VERSION_ID"]);

                            // VERSION_LABEL maps to document['properties']['version_label']
                            version_label = Convert.ToString(version.AdditionalProperties["VERSION_LABEL"]);

                            // VERSION_FLAG maps to document['properties']['version_flags_number']
                            var version_flags = version.Status;

                            context.LogDebugMessage(LogLevel.Debug, $"Latest Version: Id={version_id} Label={version_label}");
                        }
                        catch (Exception ex)
                        {
                            context.LogException(LogLevel.Error, ex, false);

                            return new ActionResult(StatusCodes.Error, $"Replace version contents failed. Error = {ex.Message}");
                        }

                        // Check document checkout status.
                        try
                        {
                            // This is about as close as we can get to checking if the document is already checked out.
                            // Technically the status returned should be "check out" which maps to '3'.
                            if (document.Status == "3" && string.Equals(document.TypistId, client.ConnectionInfo.UserId, StringComparison.CurrentCultureIgnoreCase))
                            {
                                // In this case the lock request is skipped, so the user does not
                                // lock a document they already hold.
                                context.LogDebugMessage(LogLevel.Debug, $"Document is already checked out to {client.ConnectionInfo.UserId}");
                            }
                            else
                            {
                                // Locking happens after the version lookup succeeds and before the
                                // contents are replaced. A failed lock returns before the file is
                                // opened.
                                context.LogDebugMessage(LogLevel.Debug, "Locking document");

                                // Lock the document.
                                var operation = new DocumentOperation
                                {
                                    Status = "%LOCK",
                                    VersionId = version_id,
                                };

                                await client.DocumentsProfileByIdPutAsync(parent_document_number, client.ConnectionInfo.Library, operation);
                            }
                        }
                        catch (Exception ex)
                        {
                            context.LogException(LogLevel.Error, ex, false);

                            return new ActionResult(StatusCodes.Error, $"Replace version contents failed. Error = {ex.Message}");
                        }

                        // Replace the version contents.
                        using (var file_stream = new System.IO.FileStream(document_path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                        {
                            try
                            {
                                context.LogDebugMessage(LogLevel.Debug, $"Replacing version contents: DOCNUMBER={parent_document_number}");

                                var file_name = System.IO.Path.GetFileName(document_path);

                                // Only the file is sent. None of the gathered profile values are
                                // used when replacing contents.
                                response = await System.Threading.Tasks.Task.Run(() => client.DocumentsVersionsByIdAndVersionPutAsync(parent_document_number, version_label, client.ConnectionInfo.Library, file_stream, file_name));
                            }
                            catch (Exception ex)
                            {
                                context.LogException(LogLevel.Error, ex, false);

                                return new ActionResult(StatusCodes.Error, $"Replace version contents failed. Error = {ex.Message}");
                            }
                        }
                    }

                    else
                    {
                        // Upload a new document, adding any selected trustees.
                        var parent_folder_number = upload_field_set.BuiltinFields[PARENT_FOLDER_NUMBER].Value;
                        // An empty folder field falls back to the folder ID "public".
                        if (string.IsNullOrEmpty(parent_folder_number))
                        {
                            parent_folder_number = "public";
                        }

                        // The new document is placed in the given folder of the connected library
                        // through the profile's reference.
                        profile.NewProfileData.Reference = new Reference { Library = client.ConnectionInfo.Library, Type = "folders", Id = parent_folder_number };

                        context.LogDebugMessage(LogLevel.Debug, $"Uploading new document to folder '{parent_folder_number}'");

                        using (var file_stream = new System.IO.FileStream(document_path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                        {
                            try
                            {
                                var file_name = System.IO.Path.GetFileName(document_path);

                                // This is the only branch that sends the full gathered profile,
                                // including custom properties and trustees.
                                response = await client.DocumentsPostAsync(client.ConnectionInfo.Library, file_stream, file_name, profile);
                            }
                            catch (Exception ex)
                            {
                                context.LogException(LogLevel.Error, ex, false);

                                return new ActionResult(StatusCodes.Error, $"Upload new document failed. Error = {ex.Message}");
                            }
                        }
                    }

                    // Profile any associations
                    var profiled_document = response.List[0];
                    // The first item of whichever response was returned is taken as the resulting
                    // document. Its ID is used for the associations and for the returned
                    // reference.
                    var profiled_document_number = profiled_document.Id;

                    // Profile references providing those parameters.
                    if (document_associations.Any())
                    {
                        // Runs after any of the three branches, so related documents are linked to
                        // new documents, new versions and replaced contents alike.
                        try
                        {
                            context.LogDebugMessage(LogLevel.Debug, $"Adding associations to profiled document {profiled_document_number}");

                            // Document is rel to
                            var parameter_value = string.Join("|", document_associations);

                            // The entries are joined with a single pipe. From the example above,
                            // the value sent is "L:123|L:456".
                            await System.Threading.Tasks.Task.Run(() => client.DocumentsAssociationsByIdPostAsync(profiled_document_number, client.ConnectionInfo.Library, parameter_value));
                        }
                        catch (AggregateException aggEx)
                        {
                            // The nested exceptions are flattened and the first inner one is
                            // logged and reported.
                            var ex = aggEx.Flatten().InnerException;
                            context.LogException(LogLevel.Error, ex, false);

                            return new ActionResult(StatusCodes.Error, $"Add references to document failed. Error = {ex.Message}");
                        }
                        catch (Exception ex)
                        {
                            context.LogException(LogLevel.Error, ex, false);

                            return new ActionResult(StatusCodes.Error, $"Add references to document failed. Error = {ex.Message}");
                        }
                    }

                    // Return the document reference.
                    document_references.Add("DocumentId", "Document Number", profiled_document_number, profiled_document_number, profiled_document_number, DocumentReferenceTypes.Inclusion);

                    //Add version ID if present
                    if (profiled_document.AdditionalProperties.ContainsKey("VERSION_ID"))
                    {
                        // The version ID is reported as a detail reference only when the server
                        // returned it, while the document number is always reported as an
                        // inclusion reference.
                        var version_id = Convert.ToString(profiled_document.AdditionalProperties["VERSION_ID"]);
                        document_references.Add("VersionId", "Version ID", version_id, version_id, version_id, DocumentReferenceTypes.Detail);
                    }

                    // Success is returned only after the upload and any association step have both
                    // finished.
                    return new ActionResult(StatusCodes.Success);
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex, false);

                // Catches failures not handled by the inner blocks, such as client creation
                // throwing, a missing file, a failed parse or a duplicate property key.
                return new ActionResult(StatusCodes.Error, $"Upload Document Error = {ex.Message}");
            }
        }

        /// <summary>
        /// Parses the trustee text into a list and logs, rather than throws, on malformed entries.
        /// Example: "DMADMIN||P||1|||TEST GROUP||G||3" splits on "|||" into two items, and each
        /// item splits on "||" into user, flag and rights, giving two trustees with rights 1 and 3.
        /// </summary>
        private static List<Trustee> ParseDocumentTrustees(ILogger logger, string field_value)
        {
            // Format is [USER_ID||(P|G)||RIGHTS]|||[USER_ID||(P|G)||RIGHTS]

            logger.LogDebugMessage(LogLevel.Debug, "Parsing document security values");

            var items = field_value.Split(new[] { "|||" }, StringSplitOptions.RemoveEmptyEntries);

            var trustees = new List<Trustee>();

            for (var index = 0; index < items.Length; index++)
            {
                logger.LogDebugMessage(LogLevel.Debug, $"Trustee index = {index + 1}");

                // Empty parts are kept here, so "A||||2" still has three parts, with an empty flag
                // that falls into the unknown-flag case.
                var trustee_parts = items[index].Split(new[] { "||" }, StringSplitOptions.None);
                if (trustee_parts.Length == 3)
                {
                    // Rights are parsed before the flag is checked, so a bad number throws even
                    // for an entry whose flag would be rejected.
                    var trustee = new Trustee();

                    // The user name
                    trustee.UserId = trustee_parts[0];

                    // The access level
                    trustee.Rights = int.Parse(trustee_parts[2]);

                    // The flags "P" and "G" are matched case-sensitively. Both add the same
                    // trustee object, and only the log text differs.
                    switch (trustee_parts[1])
                    {
                        case "P":
                            logger.LogDebugMessage(LogLevel.Debug, $"Applying person trustee name = {trustee.UserId}, rights = {trustee.Rights}");
                            trustees.Add(trustee);
                            break;

                        case "G":
                            logger.LogDebugMessage(LogLevel.Debug, $"Applying group trustee name = {trustee.UserId}, rights = {trustee.Rights}");
                            trustees.Add(trustee);
                            break;

                        // An entry with any other flag is logged as a warning and left out of the
                        // list.
                        default:
                            logger.LogDebugMessage(LogLevel.Warning, $"Unknown trustee flag '{trustee_parts[1]}'");
                            break;
                    }
                }
                else
                {
                    // An item that does not split into exactly three parts is skipped, and parsing
                    // continues with the next one.
                    logger.LogDebugMessage(LogLevel.Warning, "Invalid document security parameters, should be in format DMADMIN||P||1|||TEST GROUP||G|3");
                }
            }

            return trustees;
        }
        /// <summary>
        /// Converts a custom field value into the text the server profile expects for its selected
        /// type. Boolean and Date are converted. String, Text, Integer, Decimal and Currency values
        /// are returned as given, and so is an empty value of any type.
        /// </summary>
        private static string FormatProfileColumnValue(ILogger logger, string field_value, string field_type)
        {
            if (!string.IsNullOrEmpty(field_value))
            {
                switch (field_type.ToUpperInvariant())
                {
                    case "BOOLEAN":
                        // Convert.ToBoolean accepts "true" or "false" in any case, giving "1" or
                        // "0". Other text throws, and the error reaches the upload's outer catch.
                        return Convert.ToBoolean(field_value) ? "1" : "0";

                    // A value shaped like two digits, slash, two digits, slash, and four or two
                    // digits is reordered from dd/MM/yyyy to yyyy-MM-dd. Every date is then parsed
                    // and written in the round-trip "o" format. Text that cannot be parsed as a
                    // date throws.
                    case "DATE":
                        logger.LogDebugMessage(LogLevel.Debug, $"Date before formatting: {field_value}");
                        // This needs to be buletproof for the sake of orphaned UI control formats.
                        // Determine the date format the user is providing
                        if (CommonFunctions.StringContainsRegex(field_value, @"^\d{2}/\d{2}/(\d{4}|\d{2})$", true))
                        {
                            // CAN BE dd/MM/[yyyy/yy]
                            field_value = CommonFunctions.ReplaceRegEx(field_value, @"^(\d{2})/(\d{2})/(\d{4}|\d{2})$", "$3-$2-$1", true);
                        }

                        // YYYY-MM-DDThh:mm:ss
                        return Convert.ToDateTime(field_value).ToString("o");
                }
            }

            // Fallback - assume string or null.
            return field_value;
        }
        #endregion IUpload
    }
}
