/*
 * Upload action that turns the upload's field values into a create-document request and sends it
 * to the server. GetBuiltinUploadFields offers the schema's fields plus a fixed set of control
 * fields. UploadDocument reads the same schema again and checks mandatory fields. It then builds
 * the CreateDocInfo and either creates a document or uploads a revision, depending on the Document
 * ID and Document Set ID values. Document references are filled from the returned ids, and tasks
 * are created afterwards, so a task failure never undoes the upload.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.Utils;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    /// <summary>
    /// Uploads a document: a new document with the document schema's fields, its indexes, a note, its quick-add
    /// profile and parent compound document, or a new revision of the document (or document set) the Document ID
    /// (Document Set ID) field names; then the tasks of the Tasks field (a Create Task value) are started on it. The
    /// document references get the new ids as the Return ID setting picks.
    /// </summary>
    internal class UploadDocumentProvider : IUploadDocument
    {
        private const string UPLOAD_CHUNK_SIZE = "UploadChunkSize";
        private const string RETURN_ID = "ReturnId";

        /// <summary>
        /// Names of the control fields, which are added after the schema fields; UploadDocument
        /// reads them by these names, ignoring case.
        /// </summary>
        private const string INDEXES = "Indexes";
        private const string DOCUMENT_ID = "Document ID";
        private const string DOCUMENT_SET_ID = "Document Set ID";
        private const string PARENT_DOCUMENT_ID = "Parent Document ID";
        private const string QUICK_ADD_PROFILE = "Quick Add Profile";
        private const string NOTE_TITLE = "Note Title";
        private const string NOTE_TEXT = "Note Text";
        private const string LOCK_DOCUMENT = "Lock Document";
        private const string TASKS = "Tasks";

        /// <summary>
        /// The choices for the chunk size setting; Converters turns the chosen text into the size
        /// passed to the client.
        /// </summary>
        private static readonly string[] UPLOAD_CHUNK_SIZES = { "256 KB", "512 KB", "1 MB", "2 MB" };

        private readonly IClientConnector _connector;

        public UploadDocumentProvider(IClientConnector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            // Both settings are view-only lists; the defaults are "512 KB" and the document
            // reference type.
            upload_settings.AddListSetting(UPLOAD_CHUNK_SIZE, "Upload Chunk Size", "The upload chunk size to use when uploading files to ECM using the CMIS connector.", ConnectorEditModes.ViewOnly, "512 KB", UPLOAD_CHUNK_SIZES);
            upload_settings.AddListSetting(RETURN_ID, "Return ID", "Specify the type of ID that should be used to populate the <<DOCID>> placeholder.", ConnectorEditModes.ViewOnly, DocumentReferenceTypeNames.DOCUMENT, DocumentReferenceTypeNames.All());
            return true;
        }

        /// <summary>
        /// The schema's fields (by caption, mandatory ones required), then the upload's own fields.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            try
            {
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.GeneralError;

                var definitions = client.GetDocumentFieldDefinitions(_connector.LoadDocumentSchemaOrNull(connection_settings));
                if (!definitions.Success)
                {
                    context.LogUserErrorMessage(definitions.ErrorMessage);
                    return ActionResult.GeneralError;
                }

                foreach (var definition in definitions.Value)
                {
                    // Fields are named by caption, and UploadDocument matches values against that
                    // same caption.
                    upload_field_set.AddField(definition.Caption, maxLength: definition.MaxLength, value_required: definition.IsMandatory ? ValueRequiredTypes.Required : ValueRequiredTypes.None);
                }
                foreach (var field in new[] { INDEXES, DOCUMENT_ID, DOCUMENT_SET_ID, PARENT_DOCUMENT_ID, QUICK_ADD_PROFILE, NOTE_TITLE, NOTE_TEXT, LOCK_DOCUMENT, TASKS })
                {
                    upload_field_set.AddField(field);
                }
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"GetBuiltinUploadFields Ex: {ex.Message}");
                return ActionResult.GeneralError;
            }
        }

        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            return ActionResult.Success;
        }

        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            return ActionResult.NotSupported;
        }

        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.Failed;

                // The schema is read again here because the definitions are not kept between
                // calls.
                var definitions = client.GetDocumentFieldDefinitions(_connector.LoadDocumentSchemaOrNull(connection_settings));
                if (!definitions.Success)
                {
                    context.LogUserErrorMessage(definitions.ErrorMessage);
                    return ActionResult.Failed;
                }

                // Ignored and empty fields are dropped, so Value returns null for them; two fields
                // whose names differ only in case make ToDictionary throw, and the catch reports
                // that as Failed.
                var values = upload_field_set.Fields.Where(f => !f.IsIgnored && !string.IsNullOrEmpty(f.Value)).ToDictionary(f => f.Name, f => f.Value, StringComparer.OrdinalIgnoreCase);
                string Value(string name) => values.TryGetValue(name, out var value) ? value : null;

                // A mandatory field counts as missing when its value is absent or empty; all
                // missing captions are reported together.
                var missing = definitions.Value.Where(d => d.IsMandatory && Value(d.Caption) == null).Select(d => d.Caption).ToList();
                if (missing.Count > 0)
                {
                    context.LogUserErrorMessage("Mandatory fields have no value: " + string.Join(", ", missing));
                    return ActionResult.Failed;
                }

                // Indexes holds the split index strings reduced to ids; Lock Document is on only
                // for "true" in any letter case; QuickAddProfileId resolves the profile and may
                // throw.
                var create_info = new CreateDocInfo
                {
                    Indexes = Utilities.SplitDocumentIndexesString(Value(INDEXES)).Select(Utilities.GetIdFromDocumentIndexString).ToList(),
                    LockDocument = string.Equals(Value(LOCK_DOCUMENT), "true", StringComparison.OrdinalIgnoreCase),
                    QuickAddProfileId = QuickAddProfileId(client, Value(QUICK_ADD_PROFILE)),
                };
                // A note is added only when a title is given; its text may be null.
                if (Value(NOTE_TITLE) != null)
                {
                    create_info.Notes.Add(new DocumentNote { Title = Value(NOTE_TITLE), Text = Value(NOTE_TEXT) });
                }
                if (Value(PARENT_DOCUMENT_ID) != null)
                {
                    // Parent Document ID must be an invariant-culture integer; any other text
                    // throws and the upload fails.
                    create_info.ParentCompoundDocument = new ParentDocument { DocumentId = int.Parse(Value(PARENT_DOCUMENT_ID), CultureInfo.InvariantCulture) };
                }
                // Only schema fields that have a value are set, so optional fields left blank are
                // not part of the request.
                foreach (var definition in definitions.Value.Where(d => Value(d.Caption) != null))
                {
                    create_info.SetFieldValue(definition, Value(definition.Caption));
                }

                var chunk_size = Converters.GetUploadChunkSizeFromParameters(upload_settings[UPLOAD_CHUNK_SIZE].Value);
                // An absent id reads as 0. For example, Document ID "15" with no Document Set ID
                // gives 15 and 0, so a revision of document 15 is uploaded; when both are 0 a new
                // document is created.
                var document_id = int.Parse(Value(DOCUMENT_ID) ?? "0", CultureInfo.InvariantCulture);
                var document_set_id = int.Parse(Value(DOCUMENT_SET_ID) ?? "0", CultureInfo.InvariantCulture);

                EcmClientResult<DocumentLink> result;
                if (document_id > 0 || document_set_id > 0)
                {
                    context.Logger.LogInformation($"Uploading a revision of document {document_id}, document set {document_set_id}");
                    result = client.UploadRevision(document_id, chunk_size, create_info, document_set_id, document_path);
                }
                else
                {
                    context.Logger.LogInformation("Creating document");
                    result = client.CreateDocument(document_path, true, chunk_size, create_info);
                }

                if (!result.Success)
                {
                    context.LogUserErrorMessage($"Upload to ECM failed - {result.ErrorMessage}");
                    return ActionResult.Failed;
                }

                context.Logger.LogInformation($"Updating document reference. DocID={result.Value.DocumentId}, DocSetID={result.Value.DocumentSetId}");
                // The Return ID setting chooses which of the two returned ids the references
                // receive.
                document_references.Populate(upload_settings[RETURN_ID].Value, result.Value.DocumentId.ToString(), result.Value.DocumentSetId.ToString());

                var task_result = ActionResult.Success;
                // A failed task is logged but does not stop the remaining tasks; any failure turns
                // the result into CompletedWithErrors, and the document stays uploaded.
                foreach (var task in Utilities.GetCreateTaskOptionsFromString(Value(TASKS)))
                {
                    context.Logger.LogInformation($"Creating task {task.TaskName} for {task.AssigneeName}");
                    var created = client.CreateTask(result.Value.DocumentId, task);
                    if (!created.Success)
                    {
                        context.LogUserErrorMessage($"Task {task.TaskName} was not created - {created.ErrorMessage}");
                        task_result = ActionResult.CompletedWithErrors;
                    }
                }
                return task_result;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"UploadDocument Ex: {ex.Message}");
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// The profile id given, or the id of the profile of that name.
        /// </summary>
        private static long? QuickAddProfileId(IEcmClient client, string profile)
        {
            // With no profile value the request carries no profile.
            if (profile == null)
                return null;
            // Numeric text is taken as the id directly, e.g. "7" gives 7, with no server call.
            if (long.TryParse(profile, NumberStyles.Integer, CultureInfo.InvariantCulture, out long id))
                return id;

            var profiles = client.GetQuickAddProfiles();
            // A failed list call or an unknown name throws, and UploadDocument's catch turns
            // either one into Failed.
            if (!profiles.Success)
                throw new Exception(profiles.ErrorMessage);
            return (profiles.Value.FirstOrDefault(p => string.Equals(p.Name, profile, StringComparison.CurrentCultureIgnoreCase))
                ?? throw new Exception($"Quick add profile '{profile}' does not exist")).Id;
        }
    }
}
