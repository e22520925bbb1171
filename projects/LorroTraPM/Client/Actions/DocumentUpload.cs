/*
 * Implements the document-upload action for the practice-management connector. It declares two
 * optional string upload fields: UPRN and a multi-valued Tags field. It lets the user pick tags
 * from a list fetched from the server, and it uploads a file with the entered values. Tags travel
 * as one string joined with "||": BrowseStaticFieldValue writes that form and LoadFields splits it
 * back into a list. Every server call first gets a connected client from Connector.CreateClient,
 * and each failure is reported through the context's user error log and ActionResult.Failed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Client.Actions
{
    /// <summary>
    /// Parsed field values handed to the client's Upload call; Tags is null rather than an empty
    /// list when no tag is set.
    /// </summary>
    record DocumentUploadFields()
    {
        public List<string> Tags { get; init; }

        public string Uprn { get; init; }
    };

    class DocumentUpload : IUploadDocument
    {
        /// <summary>
        /// Holds the single entry "String"; it is both the set's available types and each field's
        /// allowed types.
        /// </summary>
        private static readonly string[] FIELD_TYPES = new string[] { FIELD_TYPE_STRING };

        private const string TAGS = "Tags";
        private const string UPRN = "UPRN";

        private const string FIELD_TYPE_STRING = "String";

        /// <summary>
        /// Joins several tags into one field value and splits them back, for example "A||C";
        /// splitting drops empty entries.
        /// </summary>
        private static readonly string UPLOAD_MULTI_FIELD_DELIMITER = "||";
        /// <summary>
        /// Source of connected clients for both browsing and uploading.
        /// </summary>
        private readonly Connector _connector;

        public DocumentUpload(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Returns true without adding any upload-specific setting.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return true;
        }

        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            upload_field_set.AvailableFieldTypes = FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            // The two AddField calls differ only in field name and the final argument, which is
            // true for Tags alone.
            upload_field_set.AddField(UPRN, "", false, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(TAGS, "", false, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.Optional, true);
            return ActionResult.Success;
        }

        /// <summary>
        /// No custom fields are added beyond the built-in pair.
        /// </summary>
        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// Only Tags gets a picker: the current value is mapped to list indices, the user chooses,
        /// and the joined selection is written back through field_value. Any other field returns
        /// Continue with its value untouched.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                // The client is created before the field name is checked, so browsing any field
                // fails when the connection cannot be made.
                if (!_connector.CreateClient(context, connection_settings, out var lorrotra_client))
                {
                    return ActionResult.Failed;
                }
                if (field_name == TAGS)
                {
                    var result = lorrotra_client.GetFolderTags();
                    // A null result fails this test and reaches the else branch, which then logs a
                    // null message.
                    if (result?.Success == true)
                    {
                        var tags = result.Value.ToArray<string>();
                        // With tags ["A","B","C"] and field_value "A||X||C", this yields indices 0
                        // and 2; names no longer on the server give -1 and are dropped. A null
                        // field_value throws in Split and ends in the catch block.
                        var mapped_indices = field_value
                            .Split(new string[] { UPLOAD_MULTI_FIELD_DELIMITER }, StringSplitOptions.RemoveEmptyEntries)
                            .ToList()
                            .Select(x => Array.IndexOf(tags, x))
                            .Where(x => x > -1);

                        // If the dialog returns anything but Success, control falls through to
                        // Continue and field_value keeps its old text.
                        if (context.GetService<IFormTools>().ShowChooseFromListForm("Choose Upload folder tags", "", tags, mapped_indices, true, out var selected_indices, null, context.OwnerWindowHandle) == ActionResult.Success)
                        {
                            List<string> updated_tags = selected_indices.Select(x => tags[x]).ToList();
                            // Selected indices 1 and 2 give "B||C"; an empty selection gives "".
                            field_value = string.Join(UPLOAD_MULTI_FIELD_DELIMITER, updated_tags);
                            context.Logger.LogInformation($"Item returned = {field_value}");
                            return ActionResult.Success;
                        }
                    }
                    else
                    {
                        context.LogUserErrorMessage(result?.ErrorMessage);
                        return ActionResult.Failed;
                    }
                }
                return ActionResult.Continue;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"BrowseStaticFieldValue Ex: {ex.Message}");
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Falls back to default_value when the stored value is null or empty.
        /// </summary>
        private static string GetFieldValue(IFieldSet action_field_set, string field_name, string default_value = "")
        {
            var val = action_field_set.Fields[field_name].Value;
            if (string.IsNullOrEmpty(val))
            {
                val = default_value;
            }
            return val;
        }

        private static DocumentUploadFields LoadFields(IFieldSet action_field_set)
        {
        // For example, "A||||B" becomes ["A","B"], and an unset field becomes an empty list.
        var tags = GetFieldValue(action_field_set, TAGS, "")
            .Split(new string[] { UPLOAD_MULTI_FIELD_DELIMITER }, StringSplitOptions.RemoveEmptyEntries)
            .ToList();

            return new DocumentUploadFields()
            {
                Tags = (tags?.Any() ?? false) ? tags : null,
                Uprn = GetFieldValue(action_field_set, UPRN, "")
            };
        }

        /// <summary>
        /// Fields are read before the client is created, so a field-read error is also caught below
        /// and reported as Failed.
        /// </summary>
        public ActionResult UploadDocument(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            IDocumentReferenceCollection document_references,
            IDocumentInfo document_info)
        {
            try
            {
                var fields = LoadFields(upload_field_set);
                if (!_connector.CreateClient(context, connection_settings, out var lorrotra_client))
                {
                    return ActionResult.Failed;
                }
                // Only the document path, UPRN and tags are passed on; Uprn is "" when unset.
                var result = lorrotra_client.Upload(document_path, fields.Uprn, fields.Tags);
                if (result?.Success == true)
                {
                    return ActionResult.Success;
                }
                context.LogUserErrorMessage(result?.ErrorMessage);
                return ActionResult.Failed;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"UploadDocument Ex: {ex.Message}");
                return ActionResult.Failed;
            }
        }
    }
}
