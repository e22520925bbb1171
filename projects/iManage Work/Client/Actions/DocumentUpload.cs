/*
 * Defines a document upload action for a connector. It registers the action's settings and fields,
 * opens search or browse dialogs for fields that take a value from the server, and sends a file as
 * a new document, a new version, or a replacement. UploadDocumentAsync wraps
 * UploadDocumentAsyncCore. The core method reads settings, fields and modifiers, then picks the
 * mode from the two parent-document fields. For a new document it resolves the target folder, and
 * then dispatches to CreateDocumentAsync, ReviseDocumentAsync or ReplaceDocumentAsync. Field
 * values that start with INHERIT_FROM_FOLDER are left out of the profile and copied from the
 * parent folder instead.
 */
using PriraTor.Connectors.iManageWork.Common;
using PriraTor.Connectors.iManageWork.Library;
using PriraTor.Connectors.iManageWork.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.iManageWork.RestApi;
using PriraTor.iManageWork.RestApi.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.iManageWork.Client.Actions
{
    /// <summary>
    /// Implements IAsyncUploadDocument. The only instance state is the connector passed to the
    /// constructor. Every other value is rebuilt from the settings and field set passed into each
    /// call, so one instance can serve separate calls without carrying data between them.
    /// </summary>
    class DocumentUpload : IAsyncUploadDocument
    {
        #region Member Variables

        /// <summary>
        /// Together with MAX_WORKSITE_CUSTOM_FIELDS, this prefix builds the registered field names
        /// Custom1 to Custom30. ParseCustomPropertyFields matches the same prefix with its own
        /// regex rather than reading this constant, so the two must be changed together.
        /// </summary>
        private const string CUSTOM_FIELD_PREFIX = "Custom";
        /// <summary>
        /// Sets how many custom fields are registered, and how many custom slots are copied from a
        /// source document or inherited from a folder in CreateDocumentProfileRequestAsync.
        /// </summary>
        private const int MAX_WORKSITE_CUSTOM_FIELDS = 30;

        // Built in field names ...
        private const string FIELD_NAME_DESCRIPTION = "Description";
        private const string FIELD_NAME_AUTHOR = "Author";
        private const string FIELD_NAME_CLASS = "Class";
        private const string FIELD_NAME_COMMENTS = "Comments";
        private const string FIELD_NAME_DATABASE = "Database";
        private const string FIELD_NAME_DECLARE_AS_RECORD = "Declare As Record";
        private const string FIELD_NAME_FOLDER = "Folder";
        private const string FIELD_NAME_LOCATION = "Location";
        private const string FIELD_NAME_OPERATOR = "Operator";
        private const string FIELD_NAME_POPULATE_CLIENT_USING_MATTER = "Populate Client Using Matter";
        private const string FIELD_NAME_PRIVATE_SEARCH_FOLDER = "Private Search Folder";
        private const string FIELD_NAME_PUBLIC_SEARCH_FOLDER = "Public Search Folder";
        private const string FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION = "Parent Document New Version";
        private const string FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION = "Parent Document Replace Version";
        private const string FIELD_NAME_SECURITY_DEFAULT_VISIBILITY = "Security Default Visibility";
        private const string FIELD_NAME_SECUIRTY_INCLUDE_EXTERNAL_MEMBERS = "Security Include External Users/Groups";
        private const string FIELD_NAME_SECURITY_INHERITED = "Security Inherited";
        private const string FIELD_NAME_SECURITY_USER_ACL = "Security User ACL";
        private const string FIELD_NAME_SECURITY_GROUP_ACL = "Security Group ACL";
        private const string FIELD_NAME_SHAREDAS = "SharedAs";
        private const string FIELD_NAME_SUBCLASS = "SubClass";
        private const string FIELD_NAME_SUB_FOLDER = "Sub Folder";
        private const string FIELD_NAME_WORKSPACE_TAB = "Workspace Tab";
        private const string FIELD_NAME_TYPE = "Type";
        private const string FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY = "Workspace By Custom Property";
        private const string FIELD_NAME_WORKSPACE_BY_DESCRIPTION = "Workspace By Description";
        private const string FIELD_NAME_WORKSPACE_BY_ID = "Workspace By Id";
        private const string FIELD_NAME_WORKSPACE_BY_NAME = "Workspace By Name";
        private const string FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT = "Copy Profile From Document";
        private const string FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT = "Copy Security From Document";

        /// <summary>
        /// Can refer to FIELD_TYPE_STRING even though that constant is declared below it, because
        /// const values are fixed at compile time and do not depend on field initialisation order.
        /// </summary>
        private static readonly string[] STRING_FIELD_TYPES = { FIELD_TYPE_STRING };
        private const string FIELD_TYPE_STRING = "String";
        private const string FIELD_TYPE_BOOLEAN = "Boolean";
        private const string FIELD_TYPE_CURRENCY = "Currency";
        private const string FIELD_TYPE_DATE = "Date";
        private const string FIELD_TYPE_NUMBER = "Number";
        /// <summary>
        /// These are the types a user may pick for custom and arbitrary fields.
        /// ConvertUploadFieldValue has a case for each one except String, which falls through to
        /// its default branch.
        /// </summary>
        private static readonly string[] CUSTOM_FIELD_TYPES = { FIELD_TYPE_STRING, FIELD_TYPE_BOOLEAN, FIELD_TYPE_CURRENCY, FIELD_TYPE_DATE, FIELD_TYPE_NUMBER };

        // Settings definitions ...
        private const string PARAM_ID_CLIENT_ATTRIBUTE = "ClientAttribute";
        /// <summary>
        /// The setting ids below are the keys LoadSettings reads back. Renaming one here without
        /// renaming the registered setting would make the lookup in LoadSettings miss.
        /// </summary>
        private const string PARAM_ID_MATTER_ATTRIBUTE = "MatterAttribute";
        private const string PARAM_ID_CREATE_MISSING_FOLDERS = "CreateMissingFolders";
        private const string PARAM_UPLOAD_PARAM_BYPASS_DOCUMENT_UPLOAD = "BypassDocumentUpload";
        private const string AUTO_SEARCH = "AutoSearch";
        private const string MAX_RESULTS = "MaxResults";
        private const string SUPERVISED_IMPORT_MODE = "SupervisedImportMode";

        /// <summary>
        /// Used only to create a REST client for each browse or upload call. No client is kept
        /// between calls.
        /// </summary>
        private readonly Connector _connector;

        #endregion Member Variables

        #region Public Member Functions

        /// <summary>
        /// Stores the connector used later to open REST clients. It does no other work.
        /// </summary>
        public DocumentUpload(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Registers the seven action settings and always returns true. The text defaults 1, 2 and
        /// 200 match the fallbacks LoadSettings passes to ValueAsInt32, so a setting left empty or
        /// unreadable behaves like its default.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            upload_settings.AddTextSetting(PARAM_ID_CLIENT_ATTRIBUTE, "Client Attribute", "The WorkSite Client Attribute. Default is 1", ConnectorTextBoxValidations.PositiveInteger, "1");
            upload_settings.AddTextSetting(PARAM_ID_MATTER_ATTRIBUTE, "Matter Attribute", "The WorkSite Matter Attribute. Default is 2", ConnectorTextBoxValidations.PositiveInteger, "2");
            upload_settings.AddCheckBoxSetting(PARAM_ID_CREATE_MISSING_FOLDERS, "Create Missing Folders And Tabs", "Check this option to automatically create missing sub folders/tab, or leave unchecked to force the upload to fail when a sub folder/tab is missing", "true", "false");
            upload_settings.AddCheckBoxSetting(PARAM_UPLOAD_PARAM_BYPASS_DOCUMENT_UPLOAD, "Bypass Document Upload", "Set this option to not upload the document. This option is intended for chaining together Uploads for creating sub folders", "true", "false");
            upload_settings.AddCheckBoxSetting(AUTO_SEARCH, "Auto Search", "Check this option to automatically run a search when this field is browsed", "true", "false", true);
            upload_settings.AddTextSetting(MAX_RESULTS, "Max Results", "Specify the maximum number of results that search can return", ConnectorTextBoxValidations.PositiveInteger, "200");
            upload_settings.AddCheckBoxSetting(SUPERVISED_IMPORT_MODE, "Supervised Import Mode", "Upload document to folder in supervised import mode. Allows readonly properties such as Operator to be overriden. The authenticated user must have NRTADMIN access permission to use this feature.", "true", "false");
            return true;
        }

        /// <summary>
        /// Declares the built-in upload fields and then the numbered custom fields, and always
        /// returns Success. Every field marked browse_value: true has a matching case in
        /// BrowseStaticFieldValue, so adding a browsable field needs a new case there too.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Allowing arbitrary field names means a user can add fields beyond those registered
            // here. Any such field named like CustomN is still picked up by
            // ParseCustomPropertyFields.
            upload_field_set.AvailableFieldTypes = CUSTOM_FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = true;

            upload_field_set.AddField(FIELD_NAME_DESCRIPTION, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_AUTHOR, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            // Class is the only field given a default value (DOC) and the only one passed true as
            // its third argument. All other built-in fields start empty.
            upload_field_set.AddField(FIELD_NAME_CLASS, "DOC", true, STRING_FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_COMMENTS, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_DATABASE, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_DECLARE_AS_RECORD, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_FOLDER, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_LOCATION, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_OPERATOR, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_POPULATE_CLIENT_USING_MATTER, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_PRIVATE_SEARCH_FOLDER, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_PUBLIC_SEARCH_FOLDER, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_SECURITY_DEFAULT_VISIBILITY, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_SECUIRTY_INCLUDE_EXTERNAL_MEMBERS, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_SECURITY_INHERITED, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_SECURITY_USER_ACL, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_SECURITY_GROUP_ACL, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_SHAREDAS, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_SUBCLASS, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_SUB_FOLDER, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_TAB, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_TYPE, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_DESCRIPTION, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_ID, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_NAME, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING);
            upload_field_set.AddField(FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT, string.Empty, false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);

            // Adds Custom1 to Custom30. Each one accepts all five field types and starts as
            // String, so a user must change the type to get Boolean, Currency, Date or Number
            // conversion during upload.
            foreach (int i in Enumerable.Range(1, MAX_WORKSITE_CUSTOM_FIELDS))
            {
                upload_field_set.AddField(string.Format("{0}{1}", CUSTOM_FIELD_PREFIX, i), string.Empty, false, CUSTOM_FIELD_TYPES, FIELD_TYPE_STRING);
            }

            return ActionResult.Success;
        }

        /// <summary>
        /// Supplies no custom fields. It returns an already-completed task holding Cancel and never
        /// uses its arguments.
        /// </summary>
        public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            return Task.FromResult(ActionResult.Cancel);
        }

        /// <summary>
        /// Opens a picker for one browsable field and writes the chosen value into field_value. It
        /// returns Success only when something was chosen, Cancel when the dialog was dismissed or
        /// the field has no picker, and Error when no client could be made or an exception was
        /// thrown. On Cancel or Error, field_value keeps whatever it held before.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                DocumentUploadSettings document_upload_settings = LoadSettings(upload_settings);
                // Reads the values currently in the field set. This lets the SubClass picker
                // filter by the Class already entered and lets the client target the Database
                // field's value.
                DocumentUploadFields document_upload_fields = LoadFields(current_field_set);

                IRestClient rest_client;
                // Unlike the upload path, which passes 0, browsing passes the Max Results setting
                // (default 200) to the client.
                if (!_connector.CreateClient(context, connection_settings, out rest_client, document_upload_settings.MaxResults, document_upload_fields.Database))
                    return ActionResult.Error;

                switch (field_name)
                {
                    case FIELD_NAME_CLASS:
                        // ShowSearchWindow returns a nullable bool. Only true counts as a choice,
                        // so false and null both give Cancel and leave field_value untouched.
                        using (ClassesSearchWindow w = new ClassesSearchWindow(context, rest_client, document_upload_settings.AutoSearch, 0))
                        {
                            Class return_item;
                            bool? ret = DialogUtil.ShowSearchWindow(w, context, null, out return_item);
                            if (ret == true)
                                field_value = DialogUtil.ReturnFormatter.Format(return_item);
                            return ret == true ? ActionResult.Success : ActionResult.Cancel;
                        }
                    case FIELD_NAME_SUBCLASS:
                        // The subclass search is scoped by the Class field's current value. That
                        // value is null when Class is empty, because GetFieldValue maps empty to
                        // null.
                        using (SubClassesSearchWindow w = new SubClassesSearchWindow(context, rest_client, document_upload_fields.Class, document_upload_settings.AutoSearch, 0))
                        {
                            Class return_item;
                            bool? ret = DialogUtil.ShowSearchWindow(w, context, null, out return_item);
                            if (ret == true)
                                field_value = DialogUtil.ReturnFormatter.Format(return_item);
                            return ret == true ? ActionResult.Success : ActionResult.Cancel;
                        }
                    case FIELD_NAME_FOLDER:
                        {
                            // Browse windows return the selected object, or null when nothing was
                            // chosen. Null is what separates Success from Cancel here.
                            iManageBrowseWindowMediator mediator = new iManageBrowseWindowMediator(context, rest_client, null, BrowseTypes.FOLDER);
                            Folder return_item = DialogUtil.ShowBrowseWindow<iManageBrowseWindowMediator, Folder>(context, mediator);
                            if (return_item != null)
                                field_value = DialogUtil.ReturnFormatter.Format(return_item);
                            return return_item != null ? ActionResult.Success : ActionResult.Cancel;
                        }
                    // All four document-reference fields share one document browser. Each stores
                    // the formatted document value, which is later used as a document identifier
                    // for revising, replacing, or copying a profile or security.
                    case FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION:
                    case FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT:
                    case FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION:
                    case FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT:
                        {
                            iManageBrowseWindowMediator mediator = new iManageBrowseWindowMediator(context, rest_client, null, BrowseTypes.DOCUMENT);
                            Document return_item = DialogUtil.ShowBrowseWindow<iManageBrowseWindowMediator, Document>(context, mediator);
                            if (return_item != null)
                                field_value = DialogUtil.ReturnFormatter.Format(return_item);
                            return return_item != null ? ActionResult.Success : ActionResult.Cancel;
                        }
                    case FIELD_NAME_OPERATOR:
                        using (UsersSearchWindow w = new UsersSearchWindow(context, rest_client, document_upload_settings.AutoSearch, 0))
                        {
                            User return_item;
                            bool? ret = DialogUtil.ShowSearchWindow(w, context, null, out return_item);
                            if (ret == true)
                                field_value = DialogUtil.ReturnFormatter.Format(return_item);
                            return ret == true ? ActionResult.Success : ActionResult.Cancel;
                        }
                    case FIELD_NAME_POPULATE_CLIENT_USING_MATTER:
                        // Searches the custom values for the attribute number in the Matter
                        // Attribute setting (default 2), passing an empty string as the fourth
                        // argument.
                        using (CustomsSearchWindow w = new CustomsSearchWindow(context, rest_client, document_upload_settings.MatterAttribute, string.Empty, document_upload_settings.AutoSearch, 0))
                        {
                            Custom return_item;
                            bool? ret = DialogUtil.ShowSearchWindow(w, context, null, out return_item);
                            if (ret == true)
                                field_value = DialogUtil.ReturnFormatter.Format(return_item);
                            return ret == true ? ActionResult.Success : ActionResult.Cancel;
                        }
                    case FIELD_NAME_TYPE:
                        using (DocumentTypesSearchWindow w = new DocumentTypesSearchWindow(context, rest_client, document_upload_settings.AutoSearch, 0))
                        {
                            DocumentType return_item;
                            bool? ret = DialogUtil.ShowSearchWindow(w, context, null, out return_item);
                            if (ret == true)
                            {
                                // Type stores the raw Id rather than the formatted value, because
                                // CreateDocumentProfileRequestCore copies the Type field straight
                                // into the profile.
                                field_value = return_item.Id;
                                return ActionResult.Success;
                            }
                            return ActionResult.Cancel;
                        }
                    case FIELD_NAME_WORKSPACE_BY_ID:
                        {
                            iManageBrowseWindowMediator mediator = new iManageBrowseWindowMediator(context, rest_client, null, BrowseTypes.WORKSPACE);
                            Workspace return_item = DialogUtil.ShowBrowseWindow<iManageBrowseWindowMediator, Workspace>(context, mediator);
                            if (return_item != null)
                            {
                                // Workspace By Id likewise stores the bare workspace Id, not a
                                // formatted display value.
                                field_value = return_item.Id;
                                return ActionResult.Success;
                            }
                            return ActionResult.Cancel;
                        }
                    // Covers any field without a picker, including arbitrary and custom fields, so
                    // they cannot be browsed.
                    default:
                        return ActionResult.Cancel;
                }
            }
            catch (Exception e)
            {
                // The full exception goes to the log, while the user sees only the message with a
                // method prefix. Every exception in this method ends as Error.
                context.Logger.LogWarning(e, (e.ToString()));
                context.LogUserErrorMessage("BrowseStaticFieldValue Ex: " + e.Message);
                return ActionResult.Error;
            }
        }

        #endregion Public Member Functions

        #region Interface Function Implementations IAsyncUploadDocument

        /// <summary>
        /// Upload a document with the indicated data.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info, CancellationToken cancellation_token)
        {
            // Wraps the core upload so that nothing escapes to the caller. Every failure becomes
            // Error, logged both to the logger and to the user.
            try
            {
                return await UploadDocumentAsyncCore(context, connection_settings, upload_settings, upload_field_set, document_path,
                    index_file_path, document_references, document_info).ConfigureAwait(false);
            }
            catch (ApiException e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage("UploadDocumentAsync Ex: " + e.Message);
                // An ApiException can carry extra server messages. Each one is logged and shown on
                // its own, after the main message.
                foreach (string message in e.AdditionalMessages)
                {
                    context.Logger.LogWarning(message);
                    context.LogUserErrorMessage(message);
                }
                return ActionResult.Error;
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, (e.ToString()));
                context.LogUserErrorMessage("UploadDocumentAsync Ex: " + e.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Runs one upload. Settings and fields are parsed, the mode is picked, a folder is
        /// resolved only for new documents, and the resulting document Id is added as a reference.
        /// A false result from CreateClient or a failed folder lookup returns Error. Other failures
        /// are thrown and turned into Error by UploadDocumentAsync.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsyncCore(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            DocumentUploadSettings document_upload_settings = LoadSettings(upload_settings);
            DocumentUploadFields document_upload_fields = LoadFields(upload_field_set);
            UploadDocumentModifiers document_upload_modifiers = LoadUploadModifiers(document_upload_settings, document_upload_fields);
            // Replace mode is chosen by a non-empty Parent Document Replace Version field, and
            // revise mode by a non-empty Parent Document New Version field. If both are filled in,
            // revise wins, because it is tested first in the dispatch below.
            bool document_replace = (!string.IsNullOrEmpty(document_upload_modifiers.DocumentForReplacement));
            bool document_revise = (!string.IsNullOrEmpty(document_upload_modifiers.DocumentForIncrement));

            IShortcut upload_container = null;
            IRestClient rest_client;
            // The upload client gets 0 where the browse path passes Max Results. The Database
            // field, null when blank, is handed to the client here.
            if (!_connector.CreateClient(context, connection_settings, out rest_client, 0, document_upload_fields.Database))
                return ActionResult.Error;

            // Only a new document needs a target folder. A revision or replacement goes to an
            // existing document, so the folder fields are ignored in those modes and
            // upload_container stays null.
            if (!document_revise && !document_replace)
            {
                var container_resolver = new UploadFolderOptionsBuilder(context.Logger);
                var folder_options = container_resolver.BuildFromFields(document_upload_settings, document_upload_fields);
                var containers_resolver = new UploadFolderResolver(context.Logger, rest_client);
                (var containers, var cNF_text) = await containers_resolver.ResolveAsync(folder_options).ConfigureAwait(false);
                // A null container result means the folder could not be resolved. The resolver's
                // accompanying text is shown to the user and the upload stops before any file is
                // read.
                if (containers == null)
                {
                    context.LogUserErrorMessage(cNF_text);
                    return ActionResult.Error;
                }
                // The folder resolved here is passed later as the parent both for creating the
                // document and for inheriting security and metadata.
                upload_container = containers.Folder;
            }

            // Exit without uploading if the ignore document mode has been set ... 
            if (document_upload_settings.BypassDocumentUpload)
            {
                // The bypass check comes after folder resolution, so a bypassed run still goes
                // through folder resolution with the Create Missing Folders option. It then
                // reports Success without reading the file or adding a document reference.
                context.Logger.LogInformation("Ignore Document mode detected. Exiting upload");
                return ActionResult.Success;
            }

            // The upload file is disposed when this block exits, after the request has finished,
            // whichever of the three modes ran.
            using (RestFile upload_file = UploadDocumentManager.GetUploadFile(context, document_path))
            {
                Document document;

                if (document_revise)
                {
                    document = await ReviseDocumentAsync(context.Logger, rest_client, document_upload_fields, document_upload_modifiers, upload_file).ConfigureAwait(false);
                }
                else if (document_replace)
                {
                    document = await ReplaceDocumentAsync(rest_client, document_upload_modifiers, upload_file).ConfigureAwait(false);
                }
                else
                {
                    document = await CreateDocumentAsync(context.Logger, rest_client, document_upload_fields, document_upload_modifiers, upload_file, upload_container).ConfigureAwait(false);
                }

                context.Logger.LogDebug("Adding document reference: DocumentId=" + document.Id);
                // Records the new or updated document's Id under the DOCID key, and passes the
                // same Id for all three value arguments.
                document_references.Add("DOCID", "Document ID", document.Id, document.Id, document.Id, DocumentReferenceTypes.DocumentLink);

                return ActionResult.Success;
            }
        }

        /// <summary>
        /// Builds the profile in three layers, each overriding the one before: the field values,
        /// then the values copied from a source document, then values inherited from the parent
        /// folder. For example, if Author is typed, a source document is given, and Author is set
        /// to INHERIT_FROM_FOLDER, the folder's author wins. Here a literal Author is replaced by
        /// the source document's author, even when that is null.
        /// </summary>
        private async Task<DocumentProfile> CreateDocumentProfileRequestAsync(ILogger logger, IRestClient client, DocumentUploadFields fields, UploadDocumentModifiers modifiers, string parent_folder_id)
        {
            DocumentProfile document_profile = CreateDocumentProfileRequestCore(fields);
            DocumentProfileInheritFlags inherit_metadata = LoadUploadInheritFlags(fields);

            // If we specify a database within the document profile and the server is configured for multiple databases this overrides our connection settings
            if (string.IsNullOrWhiteSpace(document_profile.Database))
            {
                logger.LogInformation("Database upload field is blank, using Database client setting instead");
            }

            if (!string.IsNullOrEmpty(modifiers.CopyProfileFromDocument))
            {
                // Overwrites class, subclass, author, comment, location, operator and all 30
                // custom slots with the source document's values. Name, Database, Type and
                // DefaultSecurity keep the values from the fields.
                Document modifiers_document = (await client.GetDocumentAsync(modifiers.CopyProfileFromDocument).ConfigureAwait(false)).Data;
                document_profile.Class = modifiers_document.Class;
                document_profile.SubClass = modifiers_document.SubClass;
                document_profile.Author = modifiers_document.Author;
                document_profile.Comment = modifiers_document.Comment;
                document_profile.Location = modifiers_document.Location;
                document_profile.Operator = modifiers_document.Operator;
                foreach (int i in Enumerable.Range(1, MAX_WORKSITE_CUSTOM_FIELDS))
                {
                    document_profile.Customs[i] = modifiers_document.Customs[i];
                }
            }

            // The parent folder is fetched only when at least one field asked to inherit.
            // Otherwise no extra request is made. A revision has no folder id passed in, so the
            // first folder the existing document is filed in is used.
            if (UploadDocumentManager.IsInheritMetadataSet(inherit_metadata))
            {
                // The create path passes the target folder's Id. The revise path passes null, so
                // the first folder that holds the document being revised is used. If that document
                // is in no folder, First throws and the upload ends as Error.
                parent_folder_id ??= (await client.GetDocumentFoldersAsync(modifiers.DocumentForIncrement).ConfigureAwait(false)).Data.First().Id;
                Folder parent_folder = (await client.GetFolderAsync(parent_folder_id).ConfigureAwait(false)).Data;

                // Flags are compared with == true, so only an explicit true inherits. Author,
                // Class and SubClass become null when the folder has no profile, while Operator
                // comes from the folder's Owner.
                if (inherit_metadata.Author == true)
                {
                    document_profile.Author = parent_folder.Profile?.Author;
                }

                if (inherit_metadata.Class == true)
                {
                    document_profile.Class = parent_folder.Profile?.Class;
                }

                if (inherit_metadata.Operator == true)
                {
                    document_profile.Operator = parent_folder.Owner;
                }

                if (inherit_metadata.SubClass == true)
                {
                    document_profile.SubClass = parent_folder.Profile?.SubClass;
                }

                // Custom slots are inherited only when the folder has a profile. Without one,
                // slots flagged to inherit stay unset rather than being cleared.
                if (parent_folder.Profile != null)
                {
                    foreach (int i in Enumerable.Range(1, MAX_WORKSITE_CUSTOM_FIELDS))
                    {
                        if (inherit_metadata.Customs[i] == true)
                        {
                            document_profile.Customs[i] = parent_folder.Profile.Customs[i];
                        }
                    }
                }
            }

            return document_profile;
        }

        /// <summary>
        /// Security is inherited from the parent only when Security Inherited is true. LoadFields
        /// defaults that field to True when it is blank, so it must be set explicitly to false to
        /// stop inheritance. A copy-from document and user or group ACL entries are passed
        /// alongside. BuildAsync gets the default (none) cancellation token.
        /// </summary>
        private async Task<DocumentSecurityTrustees> BuildDocumentSecurityTrustees(ILogger logger, IRestClient client, DocumentUploadFields fields, IShortcut parent)
        {
            var builder_options = new DocumentSecurityBuilderOptions
            {
                InheritFromParent = fields.SecurityInherited ? parent : null,
                CopyFromDocument = fields.CopySecurityFromDocument,
                AppendGroupTrustees = fields.SecurityGroupAcls,
                AppendUserTrustees = fields.SecurityUserAcls,
            };

            var builder = new DocumentSecurityBuilder(logger, client, builder_options);
            return await builder.BuildAsync(default);
        }

        /// <summary>
        /// Creates a document in the resolved folder. Its Id is used both for folder inheritance in
        /// the profile and as the parent for security. parent_container is non-null here because
        /// this method is reached only in the new-document branch of UploadDocumentAsyncCore.
        /// </summary>
        private async Task<Document> CreateDocumentAsync(ILogger logger, IRestClient client, DocumentUploadFields fields, UploadDocumentModifiers modifiers, RestFile upload_file, IShortcut parent_container)
        {
            DocumentProfile document_profile = await CreateDocumentProfileRequestAsync(logger, client, fields, modifiers, parent_container.Id).ConfigureAwait(false);
            DocumentSecurityTrustees trustees = await BuildDocumentSecurityTrustees(logger, client, fields, parent_container).ConfigureAwait(false);

            // Supervised import sends the same profile and trustees through a different endpoint.
            // It also sets the creation and edit times and the last user, which a normal upload
            // does not set.
            if (modifiers.SupervisedImportMode)
            {
                // One local-time value is shared by the creation time, edit time and history date,
                // so all three match. The last user and the history user are both the profile's
                // Operator, which may be null if Operator was left blank and nothing filled it.
                DateTime now = System.DateTime.Now;
                string operator_s = document_profile.Operator;

                document_profile.CreateDate = now;
                document_profile.EditDate = now;
                document_profile.LastUser = operator_s;

                var supervised_import = new SupervisedImport
                {
                    SupervisedImportType = SupervisedImportTypes.PreserveVersionLineage,
                    DocumentProfile = document_profile,
                    GroupTrustees = trustees.GroupTrustees?.ToArray(),
                    UserTrustees = trustees.UserTrustees?.ToArray(),
                    WarningsForRequiredAndDisabledFields = true,
                    SupervisedHistory =
                        new[]
                        {
                        new SupervisedHistory
                        {
                            Activity = "new_version",
                            ActivityCode = 6,
                            ActivityDate = now,
                            ApplicationName = "PriraTor",
                            Comments = "Imported from PriraTor in supervised mode",
                            Duration = 0,
                            User = operator_s
                        }
                        }
                };

                // File profile must be set after the document profile
                UploadDocumentManager.SetUploadSettingsProfileFile(supervised_import, upload_file, true);

                // Uses the supervised import endpoint instead of the create call and returns its
                // document at once, so the normal upload below is skipped.
                var response_s = await client.SupervisedImportAsync(parent_container.Id, supervised_import, upload_file).ConfigureAwait(false);
                return response_s.Data;
            }

            // Trustee lists may be null when the security builder produced none. The
            // null-conditional ToArray then leaves the request's trustee arrays null.
            var upload_document = new UploadDocument
            {
                DocumentProfile = document_profile,
                GroupTrustees = trustees.GroupTrustees?.ToArray(),
                UserTrustees = trustees.UserTrustees?.ToArray(),
                WarningsForRequiredAndDisabledFields = true
            };

            // File profile must be set after the document profile
            UploadDocumentManager.SetUploadSettingsProfileFile(upload_document, upload_file, true);

            var response = await client.CreateDocumentAsync(parent_container.Id, upload_document, upload_file).ConfigureAwait(false);

            return response.Data;
        }

        private async Task<Document> ReviseDocumentAsync(ILogger logger, IRestClient client, DocumentUploadFields fields, UploadDocumentModifiers modifiers, RestFile upload_file)
        {
            // Passing null as the folder Id makes any inheritance look up the folders of the
            // document being revised. The Folder and workspace fields play no part in a revision.
            DocumentProfile document_profile = await CreateDocumentProfileRequestAsync(logger, client, fields, modifiers, null).ConfigureAwait(false);
            // A revision sends only a profile. No trustees are built or sent.
            var upload_document = new UploadDocument
            {
                DocumentProfile = document_profile,
                WarningsForRequiredAndDisabledFields = true
            };

            // File profile must be set after the document profile
            UploadDocumentManager.SetUploadSettingsProfileFile(upload_document, upload_file, false);

            // Adds a version to the document named in Parent Document New Version, which
            // LoadUploadModifiers maps to DocumentForIncrement.
            var response = await client.ReviseDocumentAsync(modifiers.DocumentForIncrement, upload_document, upload_file).ConfigureAwait(false);

            return response.Data;
        }

        /// <summary>
        /// A replacement sends an empty profile. Field values, copy-from-document settings and
        /// folder inheritance do not apply, and only the file is sent to the document named in
        /// Parent Document Replace Version.
        /// </summary>
        private async Task<Document> ReplaceDocumentAsync(IRestClient client, UploadDocumentModifiers modifiers, RestFile upload_file)
        {
            var upload_document = new UploadDocument
            {
                DocumentProfile = new DocumentProfile()
            };

            // File profile must be set after the document profile
            UploadDocumentManager.SetUploadSettingsProfileFile(upload_document, upload_file, false);

            var response = await client.ReplaceDocumentAsync(modifiers.DocumentForReplacement, upload_document, upload_file).ConfigureAwait(false);

            return response.Data;
        }

        #endregion Interface Function Implementations IAsyncUploadDocument

        #region Private Member Functions

        /// <summary>
        /// Treats an empty value the same as a missing one and returns default_value, which is null
        /// unless a caller passes one. Only Security Inherited passes a default.
        /// </summary>
        private static string GetFieldValue(IFieldSet upload_fieldset, string field_name, string default_value = null)
        {
            string value = upload_fieldset.Fields[field_name].Value;
            return string.IsNullOrEmpty(value) ? default_value : value;
        }

        /// <summary>
        /// Removes every character except digits, dots and minus signs before parsing. For example,
        /// "$1,234.50" becomes "1234.50", which parses to 1234.50. A value with no digits left,
        /// such as "N/A", makes decimal.Parse throw.
        /// </summary>
        private static decimal ConvertCurrencyString(string input_value)
        {
            return decimal.Parse(Regex.Replace(input_value, @"[^\d\.-]", ""));
        }

        /// <summary>
        /// Converts a custom value according to the type the user chose for the field, then turns
        /// it back into a string with ToString. For example, a Currency value of "$12.00" is sent
        /// as the decimal's text form. String and any unlisted type pass through unchanged, except
        /// that an empty value becomes null.
        /// </summary>
        private static string ConvertUploadFieldValue(ITargetField upload_field)
        {
            switch (upload_field.SelectedType)
            {
                case FIELD_TYPE_BOOLEAN:
                    return StringConverter.ConvertToBoolean(upload_field.Value).ToString();
                case FIELD_TYPE_CURRENCY:
                    return ConvertCurrencyString(upload_field.Value).ToString();
                case FIELD_TYPE_DATE:
                    return StringConverter.ConvertToDate(upload_field.Value).ToString();
                case FIELD_TYPE_NUMBER:
                    return StringConverter.ConvertToInteger(upload_field.Value).ToString();
                default:
                    return string.IsNullOrEmpty(upload_field.Value) ? null : upload_field.Value.ToString();
            }
        }

        /// <summary>
        /// This is a prefix test that ignores case, so "inherit_from_folder" and any longer value
        /// starting with those characters also count as requests to inherit. Null or whitespace
        /// never does.
        /// </summary>
        private static bool ShouldInheritValueFromFolder(string value_to_test)
        {
            return !string.IsNullOrWhiteSpace(value_to_test) && value_to_test.StartsWith("INHERIT_FROM_FOLDER", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Reads every setting registered in SettingDefinitions. The three numeric settings fall
        /// back to 1, 2 and 200, matching their registered defaults.
        /// </summary>
        private static DocumentUploadSettings LoadSettings(ISettings action_settings)
        {
            return new DocumentUploadSettings
            {
                AutoSearch = action_settings[AUTO_SEARCH].Checked,
                ClientAttribute = action_settings[PARAM_ID_CLIENT_ATTRIBUTE].ValueAsInt32(1),
                MatterAttribute = action_settings[PARAM_ID_MATTER_ATTRIBUTE].ValueAsInt32(2),
                MaxResults = action_settings[MAX_RESULTS].ValueAsInt32(200),
                CreateMissingFolders = action_settings[PARAM_ID_CREATE_MISSING_FOLDERS].Checked,
                BypassDocumentUpload = action_settings[PARAM_UPLOAD_PARAM_BYPASS_DOCUMENT_UPLOAD].Checked,
                SupervisedImportMode = action_settings[SUPERVISED_IMPORT_MODE].Checked,
            };
        }

        /// <summary>
        /// Turns the field set into typed upload fields. Most values are kept as text, with empty
        /// becoming null. The record, external-member and inherited flags go through
        /// ConvertToBoolean, and the default-visibility and ACL fields go through their parsers,
        /// which may return null.
        /// </summary>
        private static DocumentUploadFields LoadFields(IFieldSet action_field_set)
        {
            return new DocumentUploadFields
            {
                Description = GetFieldValue(action_field_set, FIELD_NAME_DESCRIPTION),
                Author = GetFieldValue(action_field_set, FIELD_NAME_AUTHOR),
                Class = GetFieldValue(action_field_set, FIELD_NAME_CLASS),
                Comments = GetFieldValue(action_field_set, FIELD_NAME_COMMENTS),
                Database = GetFieldValue(action_field_set, FIELD_NAME_DATABASE),
                DeclareAsRecord = StringConverter.ConvertToBoolean(GetFieldValue(action_field_set, FIELD_NAME_DECLARE_AS_RECORD)),
                Folder = GetFieldValue(action_field_set, FIELD_NAME_FOLDER),
                Location = GetFieldValue(action_field_set, FIELD_NAME_LOCATION),
                Operator = GetFieldValue(action_field_set, FIELD_NAME_OPERATOR),
                PopulateClientUsingMatter = GetFieldValue(action_field_set, FIELD_NAME_POPULATE_CLIENT_USING_MATTER),
                PrivateSearchFolder = GetFieldValue(action_field_set, FIELD_NAME_PRIVATE_SEARCH_FOLDER),
                PublicSearchFolder = GetFieldValue(action_field_set, FIELD_NAME_PUBLIC_SEARCH_FOLDER),
                ParentDocumentNewVersion = GetFieldValue(action_field_set, FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION),
                ParentDocumentReplaceVersion = GetFieldValue(action_field_set, FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION),
                SecurityDefaultVisibility = DefaultSecurityParser.ParseOrNull(GetFieldValue(action_field_set, FIELD_NAME_SECURITY_DEFAULT_VISIBILITY)),
                SecurityIncludeExternalMembers = StringConverter.ConvertToBoolean(GetFieldValue(action_field_set, FIELD_NAME_SECUIRTY_INCLUDE_EXTERNAL_MEMBERS)),
                SecurityInherited = StringConverter.ConvertToBoolean(GetFieldValue(action_field_set, FIELD_NAME_SECURITY_INHERITED, "True")),
                SecurityUserAcls = SecurityAclsParser.ParseOrNull(GetFieldValue(action_field_set, FIELD_NAME_SECURITY_USER_ACL)),
                SecurityGroupAcls = SecurityAclsParser.ParseOrNull(GetFieldValue(action_field_set, FIELD_NAME_SECURITY_GROUP_ACL)),
                SharedAs = GetFieldValue(action_field_set, FIELD_NAME_SHAREDAS),
                SubClass = GetFieldValue(action_field_set, FIELD_NAME_SUBCLASS),
                SubFolder = GetFieldValue(action_field_set, FIELD_NAME_SUB_FOLDER),
                WorkspaceTab = GetFieldValue(action_field_set, FIELD_NAME_WORKSPACE_TAB),
                Type = GetFieldValue(action_field_set, FIELD_NAME_TYPE),
                WorkspaceByCustomProperty = GetFieldValue(action_field_set, FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY),
                WorkspaceByDescription = GetFieldValue(action_field_set, FIELD_NAME_WORKSPACE_BY_DESCRIPTION),
                WorkspaceById = GetFieldValue(action_field_set, FIELD_NAME_WORKSPACE_BY_ID),
                WorkspaceByName = GetFieldValue(action_field_set, FIELD_NAME_WORKSPACE_BY_NAME),
                CopyProfileFromDocument = GetFieldValue(action_field_set, FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT),
                CopySecurityFromDocument = GetFieldValue(action_field_set, FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT),

                CustomProperties = ParseCustomPropertyFields(action_field_set)
            };
        }

        /// <summary>
        /// Collects every non-empty field whose name is Custom followed by one or two digits, in
        /// any letter case, keyed by that number. This includes arbitrary names such as Custom45 or
        /// Custom0, beyond the 30 registered. Fields whose value is empty are skipped, so their
        /// slot stays unset.
        /// </summary>
        private static IReadOnlyDictionary<int, CustomPropertyValue> ParseCustomPropertyFields(IFieldSet field_set)
        {
            var regex = new Regex("^Custom(?<number>[0-9]{1,2})$", RegexOptions.IgnoreCase);
            Dictionary<int, CustomPropertyValue> result = new Dictionary<int, CustomPropertyValue>();
            foreach (var field in field_set.Fields)
            {
                if (!string.IsNullOrEmpty(field.Value))
                {
                    var match = regex.Match(field.Name);
                    if (match.Success)
                    {
                        // The regex allows at most two digits, so int.Parse always succeeds here.
                        // Custom01 and Custom1 both give 1, and if both are filled in, the second
                        // Add throws because the key already exists.
                        int number = int.Parse(match.Groups["number"].Value);

                        // An inherit marker stores no value and sets only the flag.
                        // LoadUploadInheritFlags then turns the flag into a folder lookup, and
                        // CreateDocumentProfileRequestCore skips the slot.
                        if (ShouldInheritValueFromFolder(field.Value))
                        {
                            result.Add(number, new CustomPropertyValue
                            {
                                PropertyNumber = number,
                                InheritFromFolder = true,
                                Value = null
                            });
                        }
                        else
                        {
                            result.Add(number, new CustomPropertyValue
                            {
                                PropertyNumber = number,
                                InheritFromFolder = false,
                                Value = ConvertUploadFieldValue(field)
                            });
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gathers the values that steer the upload mode and its options into one object. The
        /// replace and new-version fields become DocumentForReplacement and DocumentForIncrement,
        /// and UploadDocumentAsyncCore tests these to pick the mode.
        /// </summary>
        private static UploadDocumentModifiers LoadUploadModifiers(DocumentUploadSettings document_upload_settings, DocumentUploadFields document_upload_fields)
        {
            return new UploadDocumentModifiers
            {
                ClientAttributeNumber = document_upload_settings.ClientAttribute,
                MatterAttributeNumber = document_upload_settings.MatterAttribute,
                CreateMissingFolders = document_upload_settings.CreateMissingFolders,
                SupervisedImportMode = document_upload_settings.SupervisedImportMode,
                DeclareAsRecord = document_upload_fields.DeclareAsRecord,
                PopulateClientUsingMatter = document_upload_fields.PopulateClientUsingMatter,
                DocumentForIncrement = document_upload_fields.ParentDocumentNewVersion,
                DocumentForReplacement = document_upload_fields.ParentDocumentReplaceVersion,
                CopyProfileFromDocument = document_upload_fields.CopyProfileFromDocument
            };
        }

        /// <summary>
        /// Builds the profile straight from the fields. Author, Class, Operator and SubClass are
        /// set to null when their value is an inherit marker, so the folder lookup in
        /// CreateDocumentProfileRequestAsync can fill them. The Description field becomes the
        /// document name.
        /// </summary>
        private static DocumentProfile CreateDocumentProfileRequestCore(DocumentUploadFields document_upload_fields)
        {
            var document_profile = new DocumentProfile
            {
                Name = document_upload_fields.Description,
                Author = ShouldInheritValueFromFolder(document_upload_fields.Author) ? null : document_upload_fields.Author,
                Class = ShouldInheritValueFromFolder(document_upload_fields.Class) ? null : document_upload_fields.Class,
                Comment = document_upload_fields.Comments,
                Database = document_upload_fields.Database,
                DefaultSecurity = document_upload_fields.SecurityDefaultVisibility,
                Location = document_upload_fields.Location,
                Operator = ShouldInheritValueFromFolder(document_upload_fields.Operator) ? null : document_upload_fields.Operator,
                SubClass = ShouldInheritValueFromFolder(document_upload_fields.SubClass) ? null : document_upload_fields.SubClass,
                Type = document_upload_fields.Type,
            };


            // Only custom slots with a literal value are written. For example, Custom3 = "ABC"
            // sets slot 3, while Custom4 = INHERIT_FROM_FOLDER leaves slot 4 for the folder
            // lookup.
            foreach (var p in document_upload_fields.CustomProperties.Values)
            {
                if (!p.InheritFromFolder)
                {
                    document_profile.Customs[p.PropertyNumber] = p.Value;
                }
            }

            return document_profile;
        }

        /// <summary>
        /// Mirrors the null-outs in CreateDocumentProfileRequestCore. A flag is set for exactly the
        /// built-in fields and custom slots that hold an inherit marker, and IsInheritMetadataSet
        /// decides from these whether any folder request is made.
        /// </summary>
        private static DocumentProfileInheritFlags LoadUploadInheritFlags(DocumentUploadFields document_upload_fields)
        {
            var document_profile = new DocumentProfileInheritFlags
            {
                Author = ShouldInheritValueFromFolder(document_upload_fields.Author),
                Class = ShouldInheritValueFromFolder(document_upload_fields.Class),
                Operator = ShouldInheritValueFromFolder(document_upload_fields.Operator),
                SubClass = ShouldInheritValueFromFolder(document_upload_fields.SubClass)
            };


            foreach (var p in document_upload_fields.CustomProperties.Values)
            {
                if (p.InheritFromFolder)
                {
                    document_profile.Customs[p.PropertyNumber] = true;
                }
            }

            return document_profile;
        }
        #endregion Private Member Functions
    }
}
