using Google.Apis.Drive.v3.Data;

using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Google.Drive.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;

using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;

namespace PriraTor.Connectors.Google.Drive.Client.Actions
{
	/// <summary>
	/// Provides access to Google Drive services needed for the UploadDocument action.
	/// </summary>
	[ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload a New Document or Revised Document.")]
	class UploadDocumentProvider : IUploadDocument
	{
		#region Initialization

		/// <summary>
		/// Every method that talks to Drive asks this connector for a fresh client, so the provider
		/// keeps no client or per-call state of its own.
		/// </summary>
		private readonly Connector _connector;

		/// <summary>
		/// Initializes a new instance of the <see cref="UploadDocumentProvider"/> class.
		/// </summary>
		/// <param name="connector">The connector.</param>
		public UploadDocumentProvider(Connector connector)
		{
			_connector = connector;
		}

		#endregion

		#region Settings

		/// <summary>
		/// Called to get the action settings.
		/// Returns the settings to be displayed on the UploadDocument configuration page.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="upload_settings">The upload settings.</param>
		/// <returns>ActionResult.</returns>
		public bool SettingDefinitions(IContext context, ISettings upload_settings)
		{
			// Only the hidden FormPosition text setting is registered, and the method always
			// reports success.
			return Settings.SettingDefinitions(context, upload_settings);
		}

		#endregion

		#region Upload Fields

		/// <summary>
		/// Called when the builtin FieldSetDefintions are required (i.e. are not supplied by the standard Profile_Options workflow).
		/// Returns Error and ErrorMessage if not supported.
		/// Optional, provided for connectors that do not use the standard PriraTor Profile_Options workflow.
		/// The definition built by this method describes what fields this system is able to save.
		/// The implementation may modify the existing built-in definitions to reflect any system changes.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="connection_settings">The connection settings.</param>
		/// <param name="upload_settings">The upload settings.</param>
		/// <param name="upload_field_set">The upload field set.</param>
		/// <returns>ActionResult.</returns>
		public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
		{
			return Fields.GetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);
		}

		/// <summary>
		/// Called when the connector site offers the user the option of displaying custom upload fields.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="connection_settings">The connection settings.</param>
		/// <param name="upload_settings">The upload settings.</param>
		/// <param name="current_field_set">The current built-in upload fieldset.</param>
		/// <param name="custom_fields">The custom field.</param>
		/// <returns>ActionResult.</returns>
		public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
		{
			// No custom fields are offered, so this returns success without touching
			// custom_fields.
			return ActionResult.Success;
		}

		#endregion

		#region Field Value Browsers

		/// <summary>
		/// Displays a dialog window for the user to choose a value for the field referenced by field_name.
		/// The field is specified by field_name and will be one of the fields referenced in the most recent call to GetBuiltinUploadFields
		/// or as a custom field in the most recent call to GetCustomUploadFields.
		/// The current_field_set parameter contains the current client selected values for each field at the time the user activated the field browse component and is passed for information only.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="connection_settings">The connection settings.</param>
		/// <param name="upload_settings">The upload settings.</param>
		/// <param name="current_field_set">The current built-in upload fieldset.</param>
		/// <param name="field_name">The field name.</param>
		/// <param name="field_value">The field value to be set.</param>
		/// <returns>ActionResult.</returns>
		public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
		{
			// Any exception from settings, client creation or the dialog is logged and turned into
			// Error, so nothing is thrown back to the framework.
			try
			{
				//	Load the action settings and client selected field values.

				var settings = new Settings();
				settings.Load(upload_settings);

				// Loading the fields first gives the dialog its starting folder, which falls back
				// to the default ID when the Folder field is empty.
				var fields = new Fields();
				fields.Load(current_field_set);

				//	Get the client to use to browse for the folder.

				if (!_connector.CreateClient(context, connection_settings, out var dc))
				{
					return ActionResult.Error;
				}

				//	Browse for the folder.

				if (field_name == Fields.FIELD_NAME_FOLDER)
				{
					// The browse window opens at fields.Folder and only lets the user select
					// objects of the Folder type.
					var presenter = new BrowseWindowPresenter<GoogleDriveObjectTypes>(new GoogleDriveBrowseWindowMediator(dc), GoogleDriveObjectTypes.Folder, fields.Folder);
					var result = DialogUtil.ShowBrowseWindow(presenter, context, settings.FormPosition, out File file);
					// The result is a nullable bool, so a closed or cancelled dialog (false or
					// null) falls through to NotSupported and leaves field_value unchanged.
					if (result == true)
					{
						field_value = file.Id;
						context.LogDebugMessage(LogLevel.Debug, "Item returned = " + field_value);
						return ActionResult.Success;
					}
				}

				//	Return a failure indicating the user canceled the dialog instead of making a selection.
				//	The framework will retry the browse action.

				return ActionResult.NotSupported;
			}
			catch (System.Exception ex)
			{
				// The exception goes to the log, and only its message is shown to the user.
				context.LogException(LogLevel.Error, ex, false);
				context.LogUserErrorMessage("BrowseStaticFieldValue Ex: " + ex.Message);
				return ActionResult.Error;
			}
		}

		#endregion

		#region Document Upload

		/// <summary>
		/// Called for each manifest group of documents to be uploaded.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="connection_settings"></param>
		/// <param name="upload_settings">Action upload settings</param>
		/// <param name="upload_field_set">Client selected fieldvalues (includes indexmetadata)</param>
		/// <param name="document_path">File path to the document to be uploaded</param>
		/// <param name="index_file_path">File path to the index_file that contains the fieldvalues in upload_field_set (can be empty)</param>
		/// <param name="document_references">Provider can optionally return values for document references (these are typically used to provide a mechanism to subsequently update the uploaded document)</param>
		/// <param name="document_info">Additional information about the document being uploaded</param>
		/// <returns>ActionResult.</returns>
		public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
		{
			try
			{
				//	Get the client to use to upload the document.

				if (!_connector.CreateClient(context, connection_settings, out var dc))
				{
					return ActionResult.Error;
				}

				// The result is declared outside the using block so that the final return can
				// still read it once the progress item has been disposed.
				DriveClientResult<File> result = null;
				// This fixed value is passed to CreateItem as the progress top, with 0 as the
				// following argument.
				var progress_top = 2;

				//	Load the action settings and client selected field values.

				var settings = new Settings();
				settings.Load(upload_settings);

				var fields = new Fields();
				fields.Load(upload_field_set);

				//	Upload the document.

				using (var progress_item = context.ProgressItems.CreateItem("Uploading file to Google Drive ... Please wait", "", progress_top, 0, context.OwnerWindow))
				{
					progress_item.StatusMessage = "Uploading document to Google Drive";

					var documentDescription = fields.LoadDocument();
					// The async upload is blocked on synchronously because this method must return
					// an ActionResult. GetAwaiter().GetResult() throws the original exception
					// rather than an AggregateException, and the catch below handles it.
					result = dc.UploadFileAsync(document_path, documentDescription, fields.Folder).GetAwaiter().GetResult();

					// A null result counts as a failure, just like Success == false.
					if (result?.Success == true)
					{
						progress_item.Complete("Uploading document completed");

						//	Add the document reference.

						context.LogDebugMessage(LogLevel.Trace, "Adding document reference: DocumentId=" + result.Value.Id);
						// The Drive file ID is used for the reference value and for both of the
						// following arguments. That ID is what later lets the uploaded file be
						// found again.
						document_references.Add("DOCID", "Document ID", result.Value.Id, result.Value.Id, result.Value.Id, DocumentReferenceTypes.ObjectId);
					}
					else
					{
						// If the result is null, a null message is passed to the user error log.
						context.LogUserErrorMessage(result?.ErrorMessage);
						return ActionResult.Error;
					}
				}


				// The failure path has already returned, so by this point the success check is
				// true and this returns Success.
				return result?.Success == true ? ActionResult.Success : ActionResult.NotSupported;
			}
			catch (System.Exception ex)
			{
				context.LogException(LogLevel.Error, ex, false);
				context.LogUserErrorMessage("UploadDocument Ex: " + ex.Message);
				return ActionResult.Error;
			}
		}

		#endregion

		//	private section

		#region Support Methods

		//	These definitions and helpers define the action provider's settings values.

		private class Settings
		{
			/// <summary>
			/// This key is used both to register the setting and to read it back, so both places
			/// must keep using the same name.
			/// </summary>
			private const string FORM_POSITION = "FormPosition";

			//	The stored position of the browse dialog.
			public ISetting FormPosition { get; private set; }

			//	Loads the instance.
			public void Load(ISettings action_settings)
			{
				// This keeps the setting object itself rather than a copy of its value, so the
				// browse dialog can read and store its position through it.
				FormPosition = action_settings[FORM_POSITION];
			}

			//	Sets and gets the settings that will appear on the UploadDocument settings tab in the connector configuration transaction.
			public static bool SettingDefinitions(IContext context, ISettings upload_settings)
			{
				upload_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
				// The setting is hidden, so it holds dialog state and is never shown as a user
				// option.
				upload_settings[FORM_POSITION].Visible = false;

				return true;
			}
		}

		/// <summary>
		/// These are the field names and types the manifest must contain. Load turns an empty value
		/// into its default.
		/// </summary>
		private class Fields
		{
			//	These are the fields that appear in the UploadDocument Manifest Options tab of the PriraTor interaction.

			//	The name of the field that receives the file/folder ID.
			internal const string FIELD_NAME_FOLDER = "Folder";

			//	The name of the field that receives the name of the uploaded file.
			internal const string FIELD_NAME_NAME = "Name";

			//	This string determines what the client tool will display in the fields browse user interface.
			internal const string FIELD_TYPE_STRING = "String";

			//	The field types offered for the fields of this provider.
			internal static readonly string[] FIELD_TYPES = { FIELD_TYPE_STRING };

			//	The folder field returned by the action's GetStaticFieldValue method called by the client.
			public string Folder { get; private set; }

			//	The name field returned by the action's UploadDocument method called by the client.
			public string Name { get; private set; }

			/// <summary>
			/// Loads action values using the text provided in action_field_set.Fields[field_name].Value.
			/// To set the values to exactly what's in the settings string, meaning that empty values are left as empty, do something like this:
			/// this.Folder = action_field_set.Fields[FIELD_NAME_FOLDER].Value.
			/// </summary>
			/// <param name="action_field_set">The action field set.</param>
			public void Load(IFieldSet action_field_set)
			{
				//	Provide some guidance to the users of our provider in cases where they never changed the field values from their default string.

				string GetFieldValue(string field_name, string default_value)
				{
					// This indexer assumes the field is present in the set; a missing field is not
					// guarded against here.
					var value = action_field_set.Fields[field_name].Value;
					if (string.IsNullOrEmpty(value))
					{
						value = default_value;
					}
					return value;
				}

				//	Get the client selected field values.

				Folder = GetFieldValue(FIELD_NAME_FOLDER, DriveConstants.DEFAULT_ID).Trim();
				// Name has no default, so an empty field becomes null. The null check before Trim
				// is there so that case does not throw.
				Name = GetFieldValue(FIELD_NAME_NAME, null)?.Trim();
			}

			/// <summary>
			/// Gets the builtin upload field set.
			/// Fields defined using this process must exist in the interaction manifest model.
			/// The model restricts the characters allowed in the field name to: A-Z, a-z, 0-9, _ (underscore) and - (hyphen).
			/// </summary>
			/// <param name="context">The context.</param>
			/// <param name="connection_settings">The connection settings.</param>
			/// <param name="upload_settings">The upload settings.</param>
			/// <param name="upload_field_set">The upload field set.</param>
			/// <returns>ActionResult.</returns>
			public static ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
			{
				//	Restrict the user of connectors to our supported field types (above).

				upload_field_set.AvailableFieldTypes = FIELD_TYPES;
				// Users may type their own field names, but they are still limited to the String
				// type.
				upload_field_set.AllowArbitraryFieldNameEntry = true;

				//	Add the fields our provider expects.

				upload_field_set.AddField(FIELD_NAME_FOLDER, "", true, FIELD_TYPES, FIELD_TYPE_STRING);
				upload_field_set.AddField(FIELD_NAME_NAME, "", true, FIELD_TYPES, FIELD_TYPE_STRING);

				return ActionResult.Success;
			}

			/// <summary>
			/// Only the name is set. Choosing the folder is left to UploadFileAsync, which receives
			/// it separately.
			/// </summary>
			public File LoadDocument()
			{
				// populate file details
				var doc = new File()
				{
					Name = this.Name,
				};
				return doc;
			}
		}

		#endregion
	}
}
