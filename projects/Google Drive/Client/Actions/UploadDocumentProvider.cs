using System;
using System.ComponentModel;
using System.Linq;
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Google.Drive.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using Google.Apis.Drive.v3.Data;

namespace PriraTor.Connectors.Google.Drive.Client.Actions {
    /// <summary>
    /// Concrete implementation of the Upload_Action SDK interface for the Upload phase of the Client connector
    /// </summary>
    [ActionDescriptor(
        "UploadDocument",
        "Upload Document",
        Description = "Upload a New Document or Revised Document."
    )]
    internal partial class UploadDocumentProvider : IUploadDocument {
        // Use a member variable to store the parent connector
        private readonly Connector _connector;

        /// <summary>
        /// constructor with the parent connector passed in, store it as a member variable
        /// the parent connector can be used to access nested design, form position
        /// </summary>
        /// <param name="connector"></param>
        public UploadDocumentProvider(Connector connector) {
            // The connector is kept so each call can create its own Drive client from the
            // connection settings passed to that call.
            _connector = connector;
        }

        #region Settings

        /// <summary>
        /// Typed view over the upload action settings; Load must run before FormPosition is read,
        /// otherwise it is null.
        /// </summary>
        private class Settings {
            private const string FORM_POSITION = "FormPosition";

            public ISetting FormPosition { get; private set; }

            public void Load(ISettings action_settings) {
                // The key must match the one added in SettingDefinitions, or the lookup finds no
                // setting.
                this.FormPosition = action_settings[FORM_POSITION];
            }

            /// <summary>
            /// Define the upload action settings that Administrator will see in the Design Window
            /// </summary>
            /// <param name="context">Can be used to access services like logging, and progress windows</param>
            /// <param name="upload_settings">The empty settings collection. Add your settings to this collection</param>
            /// <returns></returns>
            public static bool SettingDefinitions(IContext context, ISettings upload_settings)
            {
                // Form Position starts empty and is hidden from the administrator, so it only
                // carries the browse window's saved position.
                upload_settings.AddTextSetting(FORM_POSITION, "Form Position", "");

                // Show or Hide this setting?
                upload_settings[FORM_POSITION].Visible = false;

                // Always succeeds; no setting here can fail to be defined.
                return true;
            }
        }
        #endregion

        #region IUploadDocument members

        /// <summary>
        /// Define the upload action settings that Administrator will see in the Design Window
        /// </summary>
        /// <param name="context">Can be used to access services like logging, and progress windows</param>
        /// <param name="upload_settings">The empty settings collection. Add your settings to this collection</param>
        /// <returns></returns>
        public bool SettingDefinitions(IContext context, ISettings upload_settings) {
            // Delegates to the nested Settings class so the setting key is defined and read in one
            // place.
            return Settings.SettingDefinitions(context, upload_settings);
        }


        /// <summary>
        /// Return the built-in Connector upload fields
        /// These fields will appear in the Upload Action Field Setup
        /// The field set definition parameter can be used to over-ride the default configuraton of the field set 
        /// (the default configuration is that multiple field sets are not supported)        
        /// </summary>
        /// <param name="context">Can be used to access services like logging, and progress windows</param>
        /// <param name="connection_settings">Existing values from the Connection Action Settings</param>
        /// <param name="upload_settings">Existing values from for the Upload Action Settings</param>
        /// <param name="upload_field_set">Existing configuration for the Upload Field Set</param>
        /// <returns></returns>
        public ActionResult GetBuiltinUploadFields(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSetDefinition upload_field_set
        ) {
            // Delegates to Fields so the built-in field names and the names read back at upload
            // time come from the same constants.
            return Fields.GetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);
        }

        /// <summary>
        /// Get the supported Custom Upload Field Types and their configuration
        /// These field types will be able to be selected in the Upload Action Field setup
        /// </summary>
        /// <param name="context">Can be used to access services like logging, and progress windows</param>
        /// <param name="connection_settings">Existing values from the Connection Action Settings</param>
        /// <param name="upload_settings">Existing values from the Upload Action Settings</param>
        /// <param name="current_field_set">The current definition of the built-in and custom upload fields</param>
        /// <param name="custom_fields">The configuration for the custom field set</param>
        /// <returns></returns>
        public ActionResult GetCustomUploadFields(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            ICustomFields custom_fields
        ) {
            /* This API does not support Custom Fields */
            return ActionResult.Success;
        }


        /// <summary>
        /// Provide the Browse action if the specified field is to be browsable (and the underlying API supports it)
        /// If Browse is not supported for this field, return ActionResult.SuccessNoValue
        /// </summary>
        /// <param name="context">Can be used to access services like logging, and progress windows</param>
        /// <param name="connection_settings">Existing values from the Connection Action Settings</param>
        /// <param name="upload_settings">Existing values from for the Upload Action Settings</param>
        /// <param name="current_field_set">Built-In and Custom upload fields configured on the form</param>
        /// <param name="field_name">The name of the field the user has selected to browse for a value</param>
        /// <param name="field_value">The value from the field to display. This value will be overwitten with the value returned by this method</param>
        /// <returns></returns>
        public ActionResult BrowseStaticFieldValue(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            string field_name,
            ref string field_value
        ) {
            try {
                // Settings and fields are loaded before the client is created, so a bad field set
                // throws into the catch below rather than after a connection is made.
                var action_settings = new Settings();
                action_settings.Load(upload_settings);

                var upload_field_set = new Fields();
                upload_field_set.Load(current_field_set);

                // A client that cannot be created fails the browse outright instead of reporting
                // no value.
                if (!_connector.CreateClient(context, connection_settings, out var web_svc)) {
                    return ActionResult.Failure;
                }

                // Only the Folder field is browsable; every other field falls through to
                // SuccessNoValue.
                if (field_name == Fields.FIELD_NAME_FOLDER) {
                    // The browse window lists folders only and opens at the folder already in the
                    // field, or the default id when the field is empty.
                    var presenter = new BrowseWindowPresenter(
                        new GoogleDriveBrowseWindowMediator(
                            web_svc,
                            new BrowseObjectDefinition[] { BrowseTypes.FOLDER }
                        ),
                        upload_field_set.Folder
                    );

                    global::Google.Apis.Drive.v3.Data.File selected_dir = null;
                    var result = DialogUtil.ShowBrowseWindow(presenter, context, action_settings.FormPosition, out selected_dir);
                    // A cancelled or closed window leaves field_value untouched and ends in
                    // SuccessNoValue.
                    if (result == true) {
                        // The folder id, not its name, is written back, because UploadFileAsync
                        // takes the field as a folder id.
                        field_value = selected_dir.Id;
                        context.LogDebugMessage(LogLevel.Debug, "Item returned = " + field_value);

                        return ActionResult.Success;
                    }
                }
                return ActionResult.SuccessNoValue;
            } catch (Exception ex) {
                // The full exception goes to the trace log and only its message is shown to the
                // user.
                context.LogException(LogLevel.Trace, ex);
                context.LogUserErrorMessage("BrowseStaticFieldValue Ex: " + ex.Message);
                return ActionResult.Failure;
            }
        }



        /// <summary>
        /// Upload the Document and any Document Indexing 
        /// </summary>
        /// <param name="context">Can be used to access services like logging, and progress windows</param>
        /// <param name="connection_settings">Existing values from the Connection Action Settings</param>
        /// <param name="upload_settings">Existing values from for the Upload Action Settings</param>
        /// <param name="upload_field_set">Built-In and Custom fields from the Filed window on the Upload Form</param>
        /// <param name="document_path">The path to the document in the local file system</param>
        /// <param name="index_file_path">The path to the Document Index file in the local file system</param>
        /// <param name="document_references">[OUT] References to the Document that the client would like to store in the database with the Document Index</param>
        /// <param name="document_info">Document metadata (like File Name, File Size, File Format, etc)</param>
        /// <returns></returns>
        public ActionResult UploadDocument(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            IDocumentReferenceCollection document_references,
            IDocumentInfo document_info
        ) {
            try {
                // Each upload creates its own client; a failure here skips the progress item
                // entirely.
                if (!_connector.CreateClient(context, connection_settings, out var web_svc)) {
                    return ActionResult.Failure;
                }

                ClientResult<global::Google.Apis.Drive.v3.Data.File> result = null;

                // Two ticks are reserved on the progress item although only one Complete call
                // follows.
                var ticks = 2;
                var action_settings = new Settings();
                action_settings.Load(upload_settings);

                var field_set = new Fields();
                field_set.Load(upload_field_set);

                // Disposing the progress item closes it on every path, including the early Failure
                // return and an exception.
                using (var progress_item = context.ProgressItems.CreateItem("Uploading file to Google Drive ... Please wait", "", ticks, 0, context.OwnerWindow)) {
                    progress_item.StatusMessage = "Uploading document to Google Drive";

                    // Name and custom properties travel in the Drive file metadata; the folder is
                    // passed separately as the parent id.
                    var file = field_set.LoadDocument();

                    // The async upload is blocked on synchronously because the SDK action is
                    // synchronous; GetAwaiter().GetResult() rethrows the original exception rather
                    // than an AggregateException.
                    result = web_svc.UploadFileAsync(
                        document_path,
                        file,
                        field_set.Folder
                    ).GetAwaiter().GetResult();

                    // A null result counts as failure, as does Success being false.
                    if (result?.Success == true) {
                        progress_item.Complete("Uploading document completed");

                        context.LogDebugMessage(LogLevel.Verbose, "Adding document reference: DocumentId=" + result.Value.Id);

                        // The Drive file id is stored under DOCID as name, value and display value
                        // so the document can be found again later.
                        document_references.Add(
                            "DOCID",
                            "Document ID",
                            result.Value.Id,
                            result.Value.Id,
                            result.Value.Id,
                            DocumentReferenceTypes.Text
                        );
                    } else {
                        // With a null result the logged message is null.
                        context.LogUserErrorMessage(result?.ErrorMessage);

                        return ActionResult.Failure;
                    }
                }
                // Reaching here means the upload succeeded, so this always yields Success.
                return result?.Success == true ? ActionResult.Success : ActionResult.SuccessNoValue;
            } catch (Exception ex) {
                context.LogException(LogLevel.Trace, ex);
                // Any exception, including one from the upload, is reported as Failure, so no
                // document reference is added.
                context.LogUserErrorMessage("UploadDocument Ex: " + ex.Message);
                return ActionResult.Failure;
            }
        }

        #endregion
    }
}
