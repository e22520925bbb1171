/*
 * Writes one document's index values to a constituent record. The Constituent ID field selects the
 * record, and the First Name, Last Name and Email fields, when not empty, overwrite its values
 * before it is saved. GetBuiltinUploadFields defines these four string fields, and UploadDocument
 * reads them back by the same names. After a successful save, the record's numeric Id and its
 * Constituent ID are added as document references. No custom fields are added, and browsing a
 * static field value is always cancelled.
 */
using PriraTor.Connectors.RaisersEdge.Library;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.Logging;
using System;

namespace PriraTor.Connectors.RaisersEdge.Client.Actions
{
    /// <summary>
    /// Finds a constituent by Constituent ID and updates its name and email, or adds a new constituent when the ID
    /// is not found; the constituent's record and constituent IDs become document references.
    /// </summary>
    internal class BasicConstituentUploadProvider : IUploadDocument
    {
        /// <summary>
        /// These names are both the labels of the defined fields and the keys UploadDocument reads
        /// and switches on, so one change here keeps the two in step.
        /// </summary>
        private const string CONSTITUENT_ID_FIELD_NAME = "Constituent ID";
        private const string FIRST_NAME_FIELD_NAME = "First Name";
        private const string LAST_NAME_FIELD_NAME = "Last Name";
        private const string EMAIL_FIELD_NAME = "Email";
        private const string STRING_FIELD_TYPE = "String";
        private readonly string[] STRING_ONLY_FIELD_TYPES = new[] { STRING_FIELD_TYPE };

        private readonly Connector _connector;

        public BasicConstituentUploadProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return true;
        }

        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            upload_field_set.AvailableFieldTypes = STRING_ONLY_FIELD_TYPES;
            // Only Constituent ID is RequiredToUpload; the other three may stay empty and are then
            // skipped in UploadDocument.
            upload_field_set.AddField(CONSTITUENT_ID_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.RequiredToUpload);
            upload_field_set.AddField(FIRST_NAME_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(LAST_NAME_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(EMAIL_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);

            return ActionResult.Success;
        }

        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            return ActionResult.Success;
        }

        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            return ActionResult.Cancelled;
        }

        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            // Declared outside the try so the finally block can dispose whichever constituent was
            // loaded or created, even when Save throws.
            Constituent constituent = null;

            try
            {
                // When no session can be had, the upload ends with Failure and this method logs
                // nothing.
                if (!_connector.GetOrCreateSession(context, connection_settings, out RESession session))
                    return ActionResult.Failure;

                var constituent_id = upload_field_set.Fields[CONSTITUENT_ID_FIELD_NAME].Value;
                try
                {
                    constituent = session.GetConstituentById(constituent_id);
                }
                catch (Exception ex)
                {
                    // Any exception from the lookup is handled as "not found": its message is
                    // logged and a new, unsaved constituent with the requested ID is built, so the
                    // outer catch only sees failures from later steps.
                    context.Logger.LogInformation(ex.Message);
                    context.Logger.LogInformation("Adding constituent: {0}", constituent_id);
                    constituent = new Constituent(context.Logger, session) { ConstituentId = constituent_id };
                }

                foreach (var upload_field in upload_field_set.Fields)
                {
                    // Empty values are skipped, so an empty upload field never clears a value
                    // already stored on a found constituent.
                    if (string.IsNullOrEmpty(upload_field.Value))
                        continue;

                    // Constituent ID matches no case, so a found record keeps its ID and a new one
                    // gets it only from the initializer above.
                    switch (upload_field.Name)
                    {
                        case FIRST_NAME_FIELD_NAME:
                            constituent.FirstName = upload_field.Value;
                            break;
                        case LAST_NAME_FIELD_NAME:
                            constituent.LastName = upload_field.Value;
                            break;
                        case EMAIL_FIELD_NAME:
                            constituent.Email = upload_field.Value;
                            break;
                    }
                }

                // Save runs for found and new constituents alike, and the references below are
                // added only if it returns without throwing.
                constituent.Save();

                // The record Id is added as TabularData and the Constituent ID as Stash, each
                // passing the same string for all three value arguments.
                document_references.Add("RecordId", "Record ID", constituent.Id.ToString(), constituent.Id.ToString(), constituent.Id.ToString(), DocumentReferenceTypes.TabularData);
                document_references.Add("ConstituentId", CONSTITUENT_ID_FIELD_NAME, constituent.ConstituentId, constituent.ConstituentId, constituent.ConstituentId, DocumentReferenceTypes.Stash);

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log, and only its message goes to the user.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Add constituent error: {0}", ex.Message);
                return ActionResult.Failure;
            }
            finally
            {
                // Null-conditional because the session step can fail before any constituent
                // exists.
                constituent?.Dispose();
            }
        }
    }
}
