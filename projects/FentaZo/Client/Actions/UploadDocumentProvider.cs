/*
 * Lets a PriraTor upload action create documents in FentaZo and describe their index fields. The
 * host first gets five fixed built-in fields from GetBuiltinUploadFields. GetCustomUploadFields
 * then asks the user for a source (document type, transaction type or workflow) and adds hidden
 * custom fields whose names carry a "Document:", "Transaction:" or "Workflow:" prefix.
 * BrowseStaticFieldValue fills built-in fields from FentaZo lists: Company needs Host Application
 * ID set first, and Workflow needs Document Type set first. UploadDocument reads the built-in
 * values, converts each custom value by its selected type, routes it by prefix into the document,
 * transaction or workflow fields, and creates the document. Each method that calls FentaZo first
 * gets its client from the shared m_Connector session, so the prefixes written by the populate
 * methods must match what UploadDocument splits and compares.
 */
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;
using RenlaRen.FentaZo.API;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Security.AccessControl;
using System.Security.Principal;

namespace RenlaRen.Client.Actions
{
    /// <summary>
    /// Provides the PriraTor upload action for FentaZo. It defines the built-in index fields, adds
    /// custom fields from FentaZo metadata, offers lists for picking values, and creates the
    /// document.
    /// </summary>
    class UploadDocumentProvider : PriraTor.Connectors.Sdk.Client.Actions.IUploadDocument, PriraTor.Connectors.Sdk.Client.IActionProvider
    {
        #region --- Constants ---

        /// <summary>
        /// These five strings are both the names shown to the user and the keys used with
        /// Fields[...] and in the switch in BrowseStaticFieldValue, so changing one changes the
        /// field name everywhere at once.
        /// </summary>
        private const string HOST_APPLICATION_ID = "Host Application ID"; // The host application id on which the upload is performed.
        private const string DOCUMENT_TYPE = "Document Type"; // The document type in which the document is created under.
        private const string COMPANY_ID = "Company ID"; // The company under which the document is created.
        private const string PARENT_ID = "Parent ID"; // The parent SystemRecordId of the document.
        private const string WORKFLOW_ID = "Workflow ID"; // The Workflow ID to set the document with.

        /// <summary>
        /// These labels serve three roles: the upload field types offered to the user, the FentaZo
        /// document field type names matched in DocumentFieldTypeToUploadFieldType, and the
        /// selected type names read back in UploadFieldTypeToDocumentFieldType. A spelling change
        /// in any role sends values to the String fallback.
        /// </summary>
        private const string BOOLEAN_TYPE = "Boolean";
        private const string DATE_TYPE = "Date";
        private const string DECIMAL_TYPE = "Decimal";
        private const string INTEGER_TYPE = "Integer";
        private const string STRING_TYPE = "String";
        private const string TIME_TYPE = "Time";

        /// <summary>
        /// String comes first in this list. The same array is offered as the field set's available
        /// types and as the allowed types for every built-in and custom field.
        /// </summary>
        private static string[] FIELD_TYPES = {STRING_TYPE,
                                               BOOLEAN_TYPE,
                                               DATE_TYPE,
                                               DECIMAL_TYPE,
                                               INTEGER_TYPE,
                                               TIME_TYPE};

        #endregion

        #region --- Construction / Destruction ---
        /// <summary>
        /// The connector is kept for the life of the provider, and every FentaZo call made later
        /// goes through its GetOrCreateSession.
        /// </summary>
        public UploadDocumentProvider(Connector connector)
        {
            m_Connector = connector;
        }

        #endregion

        #region --- IUploadDocument ---

        /// <summary>
        /// Registers the five built-in fields, all typed String with an empty default. Host
        /// Application, Company and Document Type are required during schedule, Parent ID is
        /// required for upload and cannot be edited, and Workflow ID is optional.
        /// </summary>
        public PriraTor.Connectors.Sdk.Client.ActionResult GetBuiltinUploadFields(PriraTor.Connectors.Sdk.Client.IContext context,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings connection_settings,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings upload_settings,
                                                                   PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSetDefinition upload_field_set)
        {
            upload_field_set.AvailableFieldTypes = FIELD_TYPES;
            // Users may type their own field names. In UploadDocument, a name without ':' is
            // skipped without error. A name such as "Header:Total" with a value aborts the upload
            // with an unknown prefix error.
            upload_field_set.AllowArbitraryFieldNameEntry = true;

            // This value must be a numeric ID, because UploadDocument and the Company browse both
            // pass it to int.Parse.
            upload_field_set.AddField(HOST_APPLICATION_ID, string.Empty, true, // Built-in fields are always visible
                                                                     FIELD_TYPES,
                                                                     STRING_TYPE,
                                                                     0,
                                                                     0,
                                                                     PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.RequiredDuringSchedule,
                                                                     true); // Allow user to edit the value of the built-in fields

            // This holds a company ID that UploadDocument parses as an integer, so text such as a
            // company name would make the upload return Error.
            upload_field_set.AddField(COMPANY_ID, string.Empty, true, // Built-in fields are always visible
                                                                     FIELD_TYPES,
                                                                     STRING_TYPE,
                                                                     0,
                                                                     0,
                                                                     PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.RequiredDuringSchedule,
                                                                     true); // Allow user to edit the value of the built-in fields

            // This holds a document type name, not an ID. Other methods look it up against
            // GetDocumentTypes with a culture-aware, case-insensitive comparison, while
            // UploadDocument sends it as typed.
            upload_field_set.AddField(DOCUMENT_TYPE, string.Empty, true, // Built-in fields are always visible
                                                                     FIELD_TYPES,
                                                                     STRING_TYPE,
                                                                     0,
                                                                     0,
                                                                     PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.RequiredDuringSchedule,
                                                                     true); // Allow user to edit the value of the built-in fields

            // The value goes into the document's SystemRecordId as a plain string with no parsing.
            // It has no browse case, so browsing it returns Cancel.
            upload_field_set.AddField(PARENT_ID, string.Empty, true, // Built-in fields are always visible
                                                                     FIELD_TYPES,
                                                                     STRING_TYPE,
                                                                     0,
                                                                     0,
                                                                     PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.RequiredForUpload,
                                                                     false); // Do not allow user to edit the value of the built-in fields

            // Being NotRequired pairs with UploadDocument, which sets WorkflowId only when this
            // value is non-empty.
            upload_field_set.AddField(WORKFLOW_ID, string.Empty, true, // Built-in fields are always visible
                                                                     FIELD_TYPES,
                                                                     STRING_TYPE,
                                                                     0,
                                                                     0,
                                                                     PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.NotRequired,
                                                                     true); // Allow user to edit the value of the built-in fields

            // No FentaZo session is opened here, so this method returns Success unless an AddField
            // call throws.
            return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
        }


        public PriraTor.Connectors.Sdk.Client.ActionResult GetCustomUploadFields(PriraTor.Connectors.Sdk.Client.IContext context,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings connection_settings,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings upload_settings,
                                                                   PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSet current_field_set,
                                                                   PriraTor.Connectors.Sdk.Client.Actions.Upload.ICustomFields custom_fields)
        {
            try
            {
                // The order of the buttons matters: the switch below maps Button1 to Button3 to
                // the first three entries, so reordering them changes which populate method runs.
                var buttons = new List<PriraTor.Connectors.Sdk.UI.CustomMessageBoxButton>();
                buttons.Add(new PriraTor.Connectors.Sdk.UI.CustomMessageBoxButton(DOCUMENT_TYPE, string.Empty, true));
                buttons.Add(new PriraTor.Connectors.Sdk.UI.CustomMessageBoxButton("Transaction Type", string.Empty, true));
                buttons.Add(new PriraTor.Connectors.Sdk.UI.CustomMessageBoxButton("Workflow Template", string.Empty, true));
                buttons.Add(new PriraTor.Connectors.Sdk.UI.CustomMessageBoxButton("Cancel", string.Empty, true));

                switch (context.GetService<PriraTor.Connectors.Sdk.UI.IFormTools>().ShowCustomMessageBox("Auto Populate", "Select source to auto populate fields from.", buttons, PriraTor.Connectors.Sdk.UI.CustomMessageBoxIcons.QuestionIcon, 0, 3, (IntPtr?)context.OwnerWindowHandle))
                {
                    case (int)PriraTor.Connectors.Sdk.UI.CustomMessageBoxButtonIndices.Button1: // "Document Type"
                        return GetCustomUploadFieldsFromDocumentType(context, connection_settings, upload_settings, current_field_set, custom_fields);

                    case (int)PriraTor.Connectors.Sdk.UI.CustomMessageBoxButtonIndices.Button2: // "Transaction Type"
                        return GetCustomUploadFieldsFromTransactionType(context, connection_settings, upload_settings, current_field_set, custom_fields);

                    case (int)PriraTor.Connectors.Sdk.UI.CustomMessageBoxButtonIndices.Button3: // "Workflow Template"
                        return GetCustomUploadFieldsFromWorkflowTemplate(context, connection_settings, upload_settings, current_field_set, custom_fields);

                    // Covers the fourth button, Cancel, and any other value the message box
                    // returns. No fields are added in that case.
                    default:
                        return PriraTor.Connectors.Sdk.Client.ActionResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, while the user sees only its message. Both
                // this method and the populate methods it calls report errors this way.
                context.Logger.LogError(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
            }
        }

        /// <summary>
        /// Adds one hidden custom field for each field of the document type named in the built-in
        /// Document Type field. The Document Type field must therefore be filled before the user
        /// picks this source.
        /// </summary>
        private PriraTor.Connectors.Sdk.Client.ActionResult GetCustomUploadFieldsFromDocumentType(PriraTor.Connectors.Sdk.Client.IContext context,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings connection_settings,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings upload_settings,
                                                                   PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSet current_field_set,
                                                                   PriraTor.Connectors.Sdk.Client.Actions.Upload.ICustomFields custom_fields)
        {
            try
            {
                FentaZo.ServiceClient client = null;
                // If no session can be obtained, the method returns Error without touching
                // custom_fields.
                if (!m_Connector.GetOrCreateSession(context, connection_settings, out client))
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Error;

                // The value is read from the field set as it stands when the user clicks, not from
                // saved settings.
                var document_type_name = current_field_set.Fields[DOCUMENT_TYPE].Value;
                if (string.IsNullOrWhiteSpace(document_type_name))
                {
                    context.LogUserErrorMessage("A valid Document Type must be selected to auto populate fields");
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
                }

                // Find the selected Document Type to retrieve fields
                var document_type = client.GetDocumentTypes().FirstOrDefault(i => i.Name.Equals(document_type_name, StringComparison.CurrentCultureIgnoreCase));
                // Null when no name matches even after ignoring case. For example, "invoice" finds
                // "Invoice" but "Invoices" does not.
                if (document_type == null)
                {
                    context.LogUserErrorMessage("Cannot find a document type with name '{0}'", document_type_name);
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
                }

                // Get document fields from FentaZo
                var document_type_fields = client.GetDocumentTypeFields(document_type.ID);

                context.Logger.LogInformation("Adding custom fields for document type '{0}'", document_type_name);

                // Add custom fields to user
                foreach (var field in document_type_fields)
                    try
                    {
                        // Example: a FentaZo field "Amount" becomes "Document:Amount".
                        // UploadDocument later splits on ':' and uses "Document" to place the
                        // value in DocumentFields.
                        var field_name = "Document:" + field.Name;
                        // The Contains check makes repeated runs add only missing names. A field
                        // already present under the same name is left as it is, together with its
                        // type and value.
                        if (!custom_fields.Contains(field_name))
                        {
                            context.Logger.LogInformation("Adding document field: Name='{0}', Type='{1}'", field.Name, field.Type);
                            // The field's required flag maps to RequiredForUpload. Its FentaZo
                            // type name is mapped by exact match, and any unknown type becomes
                            // String with a warning.
                            custom_fields.AddField(field_name,
                                                   string.Empty,
                                                   false, // Hide all custom fields
                                                   FIELD_TYPES,
                                                   DocumentFieldTypeToUploadFieldType(context, field.Type),
                                                   0,
                                                   0,
                                                   field.Required ? PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.RequiredForUpload : PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.NotRequired,
                                                   false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A field that throws is logged and skipped. The remaining fields are
                        // still added, and the method still returns Success.
                        context.Logger.LogWarning(ex, ex.ToString());
                    }

                return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogError(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
            }
        }

        /// <summary>
        /// Resolves the document type the same way as the document source, then loads the schema of
        /// that type's transaction type by TransactionType_ID and adds its fields as hidden
        /// "Transaction:" custom fields.
        /// </summary>
        private PriraTor.Connectors.Sdk.Client.ActionResult GetCustomUploadFieldsFromTransactionType(PriraTor.Connectors.Sdk.Client.IContext context,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings connection_settings,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings upload_settings,
                                                                   PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSet current_field_set,
                                                                   PriraTor.Connectors.Sdk.Client.Actions.Upload.ICustomFields custom_fields)
        {
            try
            {
                FentaZo.ServiceClient client = null;
                if (!m_Connector.GetOrCreateSession(context, connection_settings, out client))
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Error;

                // Find the selected Document Type to retrieve transaction type
                var document_type_name = current_field_set.Fields[DOCUMENT_TYPE].Value;
                if (string.IsNullOrWhiteSpace(document_type_name))
                {
                    context.LogUserErrorMessage("A valid Document Type must be selected to auto populate fields");
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
                }

                var document_type = client.GetDocumentTypes().FirstOrDefault(i => i.Name.Equals(document_type_name, StringComparison.CurrentCultureIgnoreCase));
                if (document_type == null)
                {
                    context.LogUserErrorMessage("Cannot find a document type with name '{0}'", document_type_name);
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
                }

                // Get transaction type schema from FentaZo
                var transaction_type = client.GetTransactionTypeSchema(document_type.TransactionType_ID);

                context.Logger.LogInformation("Adding custom fields for transaction type '{0}'", transaction_type.Name);

                // Add custom fields to user
                foreach (var field in transaction_type.Fields)
                    try
                    {
                        // Example: a schema field "Vendor" becomes "Transaction:Vendor", which
                        // UploadDocument routes into TransactionFields.
                        var field_name = "Transaction:" + field.Name;
                        if (!custom_fields.Contains(field_name))
                        {
                            context.Logger.LogInformation("Adding transaction field: Name='{0}', Type='{1}'", field.Name, field.Type);
                            // Types come from XML schema names such as "xs:decimal". Every field
                            // is added as NotRequired, unlike the document and workflow sources,
                            // which follow field.Required.
                            custom_fields.AddField(field_name,
                                                   string.Empty,
                                                   false, // Hide all custom fields
                                                   FIELD_TYPES,
                                                   XmlDataTypeToUploadFieldType(context, field.Type),
                                                   0,
                                                   0,
                                                   PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.NotRequired,
                                                   false);
                        }
                    }
                    catch (Exception ex)
                    {
                        context.Logger.LogWarning(ex, ex.ToString());
                    }

                return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogError(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
            }
        }

        /// <summary>
        /// Adds hidden "Workflow:" custom fields for the workflow whose numeric ID is in the
        /// built-in Workflow ID field. Unlike the other two sources, it does not need Document
        /// Type.
        /// </summary>
        private PriraTor.Connectors.Sdk.Client.ActionResult GetCustomUploadFieldsFromWorkflowTemplate(PriraTor.Connectors.Sdk.Client.IContext context,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings connection_settings,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings upload_settings,
                                                                   PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSet current_field_set,
                                                                   PriraTor.Connectors.Sdk.Client.Actions.Upload.ICustomFields custom_fields)
        {
            try
            {
                FentaZo.ServiceClient client = null;
                if (!m_Connector.GetOrCreateSession(context, connection_settings, out client))
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Error;

                // Check that a Workflow Id is selected to retrieve fields
                if (string.IsNullOrWhiteSpace(current_field_set.Fields[WORKFLOW_ID].Value))
                {
                    context.LogUserErrorMessage("A valid Workflow Id must be selected to auto populate fields");
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
                }

                // Example: "12" gives 12. A value such as "12a" throws FormatException, which the
                // outer catch turns into a user message and Error.
                var workflow_id = int.Parse(current_field_set.Fields[WORKFLOW_ID].Value);

                // Get workflow fields from FentaZo
                var workflow_fields = client.GetFieldsByWorkflowId(workflow_id);

                context.Logger.LogInformation("Adding custom fields for workflow id '{0}'", workflow_id);

                // Add custom fields to user
                foreach (var field in workflow_fields)
                    try
                    {
                        // Example: a workflow field "Approver" becomes "Workflow:Approver", which
                        // UploadDocument routes into WorkflowFields.
                        var field_name = "Workflow:" + field.Name;
                        if (!custom_fields.Contains(field_name))
                        {
                            context.Logger.LogInformation("Adding document field: Name='{0}', Type='{1}'", field.Name, field.Type);
                            // Workflow field types go through the same name-based mapping as
                            // document field types, and field.Required decides whether the field
                            // is RequiredForUpload.
                            custom_fields.AddField(field_name,
                                                   string.Empty,
                                                   false, // Hide all custom fields
                                                   FIELD_TYPES,
                                                   DocumentFieldTypeToUploadFieldType(context, field.Type),
                                                   0,
                                                   0,
                                                   field.Required ? PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.RequiredForUpload : PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.NotRequired,
                                                   false);
                        }
                    }
                    catch (Exception ex)
                    {
                        context.Logger.LogWarning(ex, ex.ToString());
                    }
                return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogError(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
            }
        }

        /// <summary>
        /// Shows a FentaZo list for one built-in field and writes the chosen value into
        /// field_value. For most fields this is an ID; for Document Type it is the name.
        /// </summary>
        public PriraTor.Connectors.Sdk.Client.ActionResult BrowseStaticFieldValue(PriraTor.Connectors.Sdk.Client.IContext context,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings connection_settings,
                                                                   PriraTor.Connectors.Sdk.Client.ISettings upload_settings,
                                                                   PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSet current_field_set,
                                                                   string field_name,
                                                                   ref string field_value)
        {
            try
            {
                FentaZo.ServiceClient client = null;
                if (!m_Connector.GetOrCreateSession(context, connection_settings, out client))
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Error;

                // Cases exist only for Host Application ID, Company ID, Document Type and Workflow
                // ID. Parent ID, or any other name, falls through to the Cancel return.
                switch (field_name)
                {
                    case HOST_APPLICATION_ID:
                        {
                            // The names are listed in the order returned, so a selected position
                            // indexes back into host_applications and finds the matching entry.
                            var host_applications = client.GetHostApplications();
                            var host_application_names = host_applications.Select(host_application => host_application.Name);

                            context.Logger.LogInformation("Browsing Host Applications");

                            IEnumerable<int> selected_indices;
                            if (context.GetService<PriraTor.Connectors.Sdk.UI.IFormTools>().ShowChooseFromListForm("Select Host Application", string.Empty, host_application_names, null, false, out selected_indices, string.Empty, (IntPtr?)context.OwnerWindowHandle) == PriraTor.Connectors.Sdk.Client.ActionResult.Success)
                            {
                                // Only the first selected index is used, and the ID is stored
                                // instead of the name. For example, picking the third name stores
                                // the third application's ID.
                                field_value = host_applications[selected_indices.First()].ID.ToString();
                                return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
                            }
                        }
                        // Reached when the list form does not return Success. field_value is left
                        // unchanged and the method returns Cancel.
                        break;

                    case COMPANY_ID:
                        {
                            // Companies are listed per host application, so the user must fill
                            // Host Application ID before browsing Company ID.
                            if (string.IsNullOrWhiteSpace(current_field_set.Fields[HOST_APPLICATION_ID].Value))
                            {
                                context.LogUserErrorMessage("Host Application ID is required");
                                return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
                            }

                            // A non-numeric value throws here, and the catch below reports it to
                            // the user and returns Error.
                            var host_application_id = int.Parse(current_field_set.Fields[HOST_APPLICATION_ID].Value);
                            var companies = client.GetHostApplicationById(host_application_id).Companies;
                            var company_names = companies.Select(company => company.CompanyName);

                            context.Logger.LogInformation("Browsing Companies");

                            IEnumerable<int> selected_indices;
                            if (context.GetService<PriraTor.Connectors.Sdk.UI.IFormTools>().ShowChooseFromListForm("Select Company", string.Empty, company_names, null, false, out selected_indices, string.Empty, (IntPtr?)context.OwnerWindowHandle) == PriraTor.Connectors.Sdk.Client.ActionResult.Success)
                            {
                                field_value = companies[selected_indices.First()].ID.ToString();
                                return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
                            }
                        }
                        break;

                    // Unlike the other cases, this uses the list form overload that returns the
                    // chosen text. The stored value is therefore the name, which later lookups
                    // match against.
                    case DOCUMENT_TYPE:
                        {
                            var document_types = client.GetDocumentTypes();
                            var document_type_names = document_types.Select(document_type => document_type.Name);

                            context.Logger.LogInformation("Browsing Document Types");

                            string selected_value;
                            if (context.GetService<PriraTor.Connectors.Sdk.UI.IFormTools>().ShowChooseFromListForm("Select Document Type", string.Empty, document_type_names, null, out selected_value, string.Empty, (IntPtr?)context.OwnerWindowHandle) == PriraTor.Connectors.Sdk.Client.ActionResult.Success)
                            {
                                field_value = selected_value;
                                return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
                            }
                        }
                        break;

                    case WORKFLOW_ID:
                        {
                            // Workflows are listed per document type, so Document Type must be
                            // filled first.
                            if (string.IsNullOrWhiteSpace(current_field_set.Fields[DOCUMENT_TYPE].Value))
                            {
                                context.LogUserErrorMessage("Document Type is required");
                                return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
                            }

                            var document_type_name = current_field_set.Fields[DOCUMENT_TYPE].Value;

                            context.Logger.LogInformation("Getting document type '{0}'", document_type_name);
                            
                            // Uses the same case-insensitive name lookup as the populate methods,
                            // so a name typed by hand works if it differs only in case.
                            var document_type = client.GetDocumentTypes().FirstOrDefault(i => i.Name.Equals(document_type_name, StringComparison.CurrentCultureIgnoreCase));
                            if (document_type == null)
                            {
                                context.LogUserErrorMessage("Cannot find a document type with name '{0}'", document_type_name);
                                return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
                            }

                            context.Logger.LogInformation("Getting workflows by document type id '{0}'", document_type.ID);

                            // Workflows are fetched by the resolved document type's ID, through
                            // the client's internal service.
                            var workflows = client.GetServiceInternal().GetFentaZoWorkflowByDocumentTypeID(document_type.ID);
                            var workflow_display_names = workflows.Select(workflow => workflow.DisplayName);

                            context.Logger.LogInformation("Browsing Workflows");

                            IEnumerable<int> selected_indices;
                            if (context.GetService<PriraTor.Connectors.Sdk.UI.IFormTools>().ShowChooseFromListForm("Select Workflow", string.Empty, workflow_display_names, null, false, out selected_indices, string.Empty, (IntPtr?)context.OwnerWindowHandle) == PriraTor.Connectors.Sdk.Client.ActionResult.Success)
                            {
                                // The workflow ID is stored as text. FromWorkflowTemplate and
                                // UploadDocument later parse it back with int.Parse.
                                field_value = workflows[selected_indices.First()].ID.ToString();
                                return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
                            }
                        }
                        break;
                }

                // Reached when the user cancels a list, or when field_name has no case.
                return PriraTor.Connectors.Sdk.Client.ActionResult.Cancel;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
            }
        }

        /// <summary>
        /// Creates one FentaZo document from the file at document_path. On success it adds a DOCID
        /// reference holding the new document ID. The built-in fields supply the header values, and
        /// the prefixed custom fields supply typed values.
        /// </summary>
        public PriraTor.Connectors.Sdk.Client.ActionResult UploadDocument(PriraTor.Connectors.Sdk.Client.IContext context,
                                                                         PriraTor.Connectors.Sdk.Client.ISettings connection_settings,
                                                                         PriraTor.Connectors.Sdk.Client.ISettings upload_settings,
                                                                         PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSet upload_field_set,
                                                                         string document_path,
                                                                         string index_file_path,
                                                                         PriraTor.Connectors.Sdk.Core.IDocumentReferenceCollection document_references,
                                                                         PriraTor.Connectors.Sdk.Client.IDocumentInfo document_info)
        {
            try
            {
                FentaZo.ServiceClient client = null;
                if (!m_Connector.GetOrCreateSession(context, connection_settings, out client))
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Error;

                // Both IDs must parse as integers. An empty or non-numeric value throws, and the
                // catch returns Error before any document is built.
                var host_application_id = int.Parse(upload_field_set.Fields[HOST_APPLICATION_ID].Value);
                var company_id = int.Parse(upload_field_set.Fields[COMPANY_ID].Value);
                var document_type = upload_field_set.Fields[DOCUMENT_TYPE].Value;
                // Parent ID is passed on as an unparsed string and becomes the SystemRecordId.
                var parent_id = upload_field_set.Fields[PARENT_ID].Value;

                // Create the document to upload to FentaZo
                context.Logger.LogInformation("Setting 'CompanyId' = '{0}'", company_id);
                // The document object keeps the client and logger, so the later Create call can
                // reach FentaZo.
                var fentazo_document = new FentaZo.Document(client, context.Logger)
                {
                    CompanyId = company_id,
                };

                context.Logger.LogInformation("Setting 'DocumentType' = '{0}'", document_type);
                fentazo_document.DocumentType = document_type;

                context.Logger.LogInformation("Setting 'SystemRecordId' = '{0}'", parent_id);
                fentazo_document.SystemRecordId = parent_id;

                // Only the name and extension are kept, so "C:\scan\inv.pdf" gives "inv.pdf". The
                // full path is still passed to Create.
                var file_name = Path.GetFileName(document_path);
                context.Logger.LogInformation("Setting 'FileName' = '{0}'", file_name);
                fentazo_document.FileName = file_name;

                // The document is stamped with the Windows account running this process, not a
                // user that FentaZo knows.
                var created_by = WindowsIdentity.GetCurrent().Name;
                context.Logger.LogInformation("Setting 'CreatedBy'= '{0}'", created_by);
                fentazo_document.CreatedBy = created_by;

                // DateTime.Now is the local time of the machine running the upload.
                var created_on = DateTime.Now;
                context.Logger.LogInformation("Setting 'CreatedOn' = '{0}'", created_on);
                fentazo_document.CreatedOn = created_on;

                // An empty Workflow ID leaves WorkflowId unset. A value made only of spaces passes
                // this check, then int.Parse throws and the upload returns Error.
                if (!string.IsNullOrEmpty(upload_field_set.Fields[WORKFLOW_ID].Value))
                {
                    var workflow_id = int.Parse(upload_field_set.Fields[WORKFLOW_ID].Value);
                    context.Logger.LogInformation("Setting 'WorkflowId' = '{0}'", workflow_id);
                    fentazo_document.WorkflowId = workflow_id;
                }

                // Populate custom fields
                foreach (var field in upload_field_set.CustomFields)
                {
                    // Custom fields without a ':' in the name, or with an empty value, are
                    // skipped. Blank or unprefixed fields therefore never reach FentaZo.
                    if(field.Name.Contains(':') && !string.IsNullOrEmpty(field.Value))
                    {
                        // Example: "Document:Amount" splits into area "Document" and field name
                        // "Amount".
                        var field_parts = field.Name.Split(':');
                        var area= field_parts[0];
                        var document_field = new FentaZo.DocumentField();
                        document_field.Name = field_parts[1];
                        // The type used is the one currently selected on the upload field, not the
                        // type FentaZo reported when the field was added. An unknown type falls
                        // back to String.
                        document_field.Type = UploadFieldTypeToDocumentFieldType(context, field.SelectedType);
                    
                        if (!string.IsNullOrEmpty(field.Value))
                        {
                            // Each of the six possible types has a case here. The string is
                            // converted with the shared StringConverter for that type, while
                            // String values are passed as they are.
                            switch (document_field.Type)
                            {
                                case FentaZo.FieldTypes.Boolean:
                                    document_field.Value = PriraTor.Connectors.Shared.Core.StringConverter.ConvertToBoolean(field.Value);
                                    break;

                                case FentaZo.FieldTypes.Date:
                                    document_field.Value = PriraTor.Connectors.Shared.Core.StringConverter.ConvertToDate(field.Value);
                                    break;

                                case FentaZo.FieldTypes.Decimal:
                                    document_field.Value = PriraTor.Connectors.Shared.Core.StringConverter.ConvertToDecimal(field.Value);
                                    break;

                                case FentaZo.FieldTypes.Integer:
                                    document_field.Value = PriraTor.Connectors.Shared.Core.StringConverter.ConvertToInteger(field.Value);
                                    break;

                                case FentaZo.FieldTypes.String:
                                    document_field.Value = field.Value;
                                    break;

                                case FentaZo.FieldTypes.Time:
                                    document_field.Value = PriraTor.Connectors.Shared.Core.StringConverter.ConvertToTime(field.Value);
                                    break;
                            }
                        }

                        // Areas are compared ignoring case, so "document:Amount" is still routed
                        // into DocumentFields.
                        if (string.Equals(area, "Document", StringComparison.CurrentCultureIgnoreCase))
                        {
                            context.Logger.LogInformation("Setting document field '{0}' = '{1}'", document_field.Name, field.Value);
                            fentazo_document.DocumentFields.Add(document_field);
                        }
                        else if (string.Equals(area, "Transaction", StringComparison.CurrentCultureIgnoreCase))
                        {
                            context.Logger.LogInformation("Setting transaction field '{0}' = '{1}'", document_field.Name, field.Value);
                            fentazo_document.TransactionFields.Add(document_field);
                        }
                        else if (string.Equals(area, "Workflow", StringComparison.CurrentCultureIgnoreCase))
                        {
                            context.Logger.LogInformation("Setting workflow field '{0}' = '{1}'", document_field.Name, field.Value);
                            fentazo_document.WorkflowFields.Add(document_field);
                        }
                        else
                        {
                            // An unknown prefix ends the whole upload before Create runs, so no
                            // document is created.
                            context.Logger.LogWarning("Unknown field prefix '{0}'", field.Name);
                            context.LogUserErrorMessage("Unknown field prefix '{0}'", field.Name);
                            return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
                        }
                    }
                }
                
                
                // Create receives the full file path. If it returns false, its error message is
                // shown to the user and no reference is added.
                if (fentazo_document.Create(document_path, out var error_message))
                {
                    // The same DocumentId text fills all three value arguments of the DOCID
                    // reference.
                    document_references.Add("DOCID", "Document ID", fentazo_document.DocumentId.ToString(), fentazo_document.DocumentId.ToString(), fentazo_document.DocumentId.ToString(), PriraTor.Connectors.Sdk.Core.DocumentReferenceTypes.Id);
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
                }
                else
                {
                    context.LogUserErrorMessage(error_message);
                    return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
                }

            }
            catch (Exception ex)
            {
                // Failures from parsing, conversion or FentaZo calls all end here as a logged
                // warning, a user message and Error.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return PriraTor.Connectors.Sdk.Client.ActionResult.Error;
            }
        }
        #endregion

        #region --- IActionProvider ---

        /// <summary>
        /// No upload settings are defined, and the method always returns true.
        /// </summary>
        public bool SettingDefinitions(PriraTor.Connectors.Sdk.Client.IContext context, PriraTor.Connectors.Sdk.Client.ISettings upload_settings)
        {
            return true;
        }
        #endregion

        #region --- Privates ---

        /// <summary>
        /// Matches FentaZo field type names exactly and case-sensitively. For example, "String"
        /// maps to String, while "string" or "Currency" logs a warning and maps to String.
        /// </summary>
        private string DocumentFieldTypeToUploadFieldType(PriraTor.Connectors.Sdk.Client.IContext context, string profile_field_type)
        {
            switch (profile_field_type)
            {
                case BOOLEAN_TYPE: return BOOLEAN_TYPE;
                case DATE_TYPE: return DATE_TYPE;
                case DECIMAL_TYPE: return DECIMAL_TYPE;
                case INTEGER_TYPE: return INTEGER_TYPE;
                case STRING_TYPE: return STRING_TYPE;
                case TIME_TYPE: return TIME_TYPE;
                default:
                    {
                        context.Logger.LogWarning("Unknown document field type '{0}', default to upload field type '{1}'",
                                                  profile_field_type,
                                                  STRING_TYPE);
                        return STRING_TYPE;
                    }
            }
        }

        /// <summary>
        /// Maps XML schema type names by exact text. "xs:int" or "xs:dateTime" is not listed, so it
        /// logs a warning and becomes String.
        /// </summary>
        private string XmlDataTypeToUploadFieldType(PriraTor.Connectors.Sdk.Client.IContext context, string xml_data_type)
        {
            switch (xml_data_type)
            {
                case "xs:boolean": return BOOLEAN_TYPE;
                case "xs:date": return DATE_TYPE;
                case "xs:decimal": return DECIMAL_TYPE;
                case "xs:integer": return INTEGER_TYPE;
                case "xs:string": return STRING_TYPE;
                case "xs:time": return TIME_TYPE;
                default:
                    {
                        context.Logger.LogWarning("Unknown XML data type '{0}', defaulting to upload field type '{1}'",
                                                  xml_data_type,
                                                  STRING_TYPE);
                        return STRING_TYPE;
                    }
            }
        }

        /// <summary>
        /// Converts a selected upload field type back to a FentaZo field type. Every value it can
        /// return has a case in UploadDocument's switch, so each non-empty custom value gets a
        /// converted Value.
        /// </summary>
        private FentaZo.FieldTypes UploadFieldTypeToDocumentFieldType(PriraTor.Connectors.Sdk.Client.IContext context, string upload_field_type)
        {
            switch (upload_field_type)
            {
                case BOOLEAN_TYPE: return FentaZo.FieldTypes.Boolean;
                case DATE_TYPE: return FentaZo.FieldTypes.Date;
                case DECIMAL_TYPE: return FentaZo.FieldTypes.Decimal;
                case INTEGER_TYPE: return FentaZo.FieldTypes.Integer;
                case STRING_TYPE: return FentaZo.FieldTypes.String;
                case TIME_TYPE: return FentaZo.FieldTypes.Time;
                default:
                    {
                        context.Logger.LogWarning("Unknown upload field type '{0}', defaulting to document field type '{1}'",
                                                  upload_field_type,
                                                  FentaZo.FieldTypes.String);
                        return FentaZo.FieldTypes.String;
                    }
            }
        }
        #endregion

        #region --- Private Variables ---
        /// <summary>
        /// This is the only state, and all actions share it. It supplies the FentaZo client on each
        /// call, with no client kept in this class.
        /// </summary>
        private readonly Connector m_Connector;
        #endregion
    }
}
