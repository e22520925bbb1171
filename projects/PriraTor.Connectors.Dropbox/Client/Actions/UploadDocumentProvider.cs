using System;
using System.Windows;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Dropbox.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;

namespace PriraTor.Connectors.Dropbox.Client.Actions
{
  /// <summary>
  /// Registers this class as the "UploadDocument" action; the display name and description come
  /// from this attribute rather than from the class.
  /// </summary>
  [ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload a New Document or Revised Document.")]
  class UploadDocumentProvider : IUploadDocument
  {
    private readonly Connector _connector;

    public UploadDocumentProvider(Connector connector)
    {
      _connector = connector;
    }

    // SettingDefinitions allow you to define the settings required to configure the action.
    public bool SettingDefinitions(IContext context, ISettings upload_settings)
    {
      return Settings.SettingDefinitions(context, upload_settings);
    }

    // This method will be called after the connection and upload settings have been configured.
    // The connector indicates which field names and field types are supported.
    public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
    {
      return Fields.GetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);
    }
    public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
    {
      // There are no custom fields available for this connector, always return OK.
      return ActionResult.Ok;
    }

    // The BrowseStaticFieldValue opens a connector specific folder browser to allow
    // the user to select a specific value to be used with a static string field.
    public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
    {
      try
      {
        var upload_settings2 = new Settings();
        upload_settings2.Load(upload_settings);

        var fields = new Fields();
        fields.Load(current_field_set);

        if (!_connector.CreateClient(context, connection_settings, out var client))
          return ActionResult.Error;

        // Only the folder field has a browser. Any other field name falls through and returns
        // Ignore, as does a cancelled dialog.
        if (field_name == Fields.FIELD_NAME_FOLDER)
        {
          var browse_window_presenter = new BrowseWindowPresenter(new DropboxBrowseWindowMediator(client, BrowseTypes.FOLDER), fields.Folder);
          var dialog_result = DialogUtil.ShowBrowseWindow<BrowseWindowPresenter, global::Dropbox.Api.Files.FolderMetadata>(browse_window_presenter, context, upload_settings2.FormPosition, out var object_meta_data);
          if (dialog_result == true)
          {
            // The field stores the chosen folder's Id, not its path, so Fields.Folder holds an
            // identifier when it is passed to UploadFileAsync later.
            field_value = object_meta_data.Id;

            context.LogDebugMessage(LogLevel.Detailed, "Item returned = " + field_value);

            return ActionResult.Ok;
          }
        }

        return ActionResult.Ignore;
      }
      catch (Exception ex)
      {
        context.LogException(LogLevel.Normal, ex);
        context.LogUserErrorMessage("BrowseStaticFieldValue Ex: " + ex.Message);

        return ActionResult.Error;
      }
    }

    // The UploadDocument method is called once the user has clicked the upload button in connector 
    // upload form. This method will have been passed the file path for the generated upload document
    // and index metadata document along with the collection of field values the user has configured
    // within the upload form.
    public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
    {
      try
      {
        // Using the ILogger context we are able to log user messages, debug messages and exception messages.

        if (!_connector.CreateClient(context, connection_settings, out var client))
          return ActionResult.Error;

        // Declared outside the progress block so the final return can test it after the progress
        // item has been disposed.
        ClientResult<global::Dropbox.Api.Files.FileMetadata> upload_result = null;

        // The progress item is created with two steps, but only the status message and Complete
        // are updated during the upload.
        int steps = 2;

        var upload_settings2 = new Settings();
        upload_settings2.Load(upload_settings);

        var fields = new Fields();
        fields.Load(upload_field_set);

        using (var progress_item = context.ProgressItems.CreateItem("Uploading file to Dropbox ... Please wait", "", steps, 0, context.OwnerWindow))
        {
          progress_item.StatusMessage = "Uploading document to Dropbox";
          // LoadDocument always returns null here, so the overload taking a Metadata argument
          // receives null as its file.
          var document = fields.LoadDocument();
          // Blocks on the async call so this synchronous plug-in entry point can return an
          // ActionResult. Exceptions thrown by the task come out unwrapped and are handled by the
          // catch below.
          upload_result = client.UploadFileAsync(document_path, document, fields.Folder).GetAwaiter().GetResult();

          // A null result is treated the same as a failed one; the null-conditional keeps a
          // missing result from throwing here.
          if (upload_result?.Success == true)
          {
            progress_item.Complete("Uploading document completed");

            context.LogDebugMessage(LogLevel.Advanced, "Adding document reference: DocumentId=" + upload_result.Value.Id);
            // The uploaded file's Id is used for the key, value and display text of a single
            // string reference named DOCID.
            document_references.Add("DOCID", "Document ID", 
              upload_result.Value.Id, upload_result.Value.Id, upload_result.Value.Id, DocumentReferenceTypes.String);
          }
          else
          {
            // ErrorMessage may be null when upload_result itself is null, so the logged message
            // can be empty.
            context.LogUserErrorMessage(upload_result?.ErrorMessage);

            return ActionResult.Error;
          }
        }

        // This is reached only after a successful upload, because the failure branch has already
        // returned Error.
        return upload_result?.Success == true ? ActionResult.Ok : ActionResult.Ignore;
      }
      catch (Exception ex)
      {
        context.LogException(LogLevel.Normal, ex);
        context.LogUserErrorMessage("UploadDocument Ex: " + ex.Message);

        return ActionResult.Error;
      }
    }

    // This sub-class is used to help manage the settings required by this action.
    class Settings
    {
      // Setting Names/IDs
      private const string FORM_POSITION = "FormPosition";

      public ISetting FormPosition { get; private set; }

      // This method is called before performing any actions and allows you to 
      // collect the user specified settings values
      public void Load(ISettings action_settings)
      {
        // Keeps the setting object itself, not a copied value, so the browse dialog can read and
        // store the window position through it.
        FormPosition = action_settings[FORM_POSITION];
      }

      // SettingDefinitions allow you to define the settings required to configure the action.
      public static bool SettingDefinitions(IContext context, ISettings upload_settings)
      {
        // The setting is hidden and starts empty. It exists only to persist the browse window
        // position between runs.
        upload_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
        upload_settings[FORM_POSITION].Visible = false;

        return true;
      }
    }

    // This sub-class is used to manage and validate field sets passed to this action.
    // Individual fields are also passed to the action object but the field_set object
    // provides details about the end users field value selections at run-time.
    class Fields
    {
      // IDs for supported builtin fields
      internal const string FIELD_NAME_FOLDER = "Folder";
      internal const string FIELD_NAME_NAME = "Name";

      // Field Types
      internal static readonly string[] FIELD_TYPES = { "String" };
      internal const string FIELD_TYPE_STRING = "String";

      public string Folder { get; private set; }
      public string Name { get; private set; }

      // This method is called before performing any actions and allows you to 
      // collect the user specified field values expected by this action
      public void Load(IFieldSet action_field_set)
      {
        // Treats both null and empty field values as missing, so either one yields default_value.
        string GetFieldValue(string field_name, string default_value)
        {
          // Indexing Fields by name assumes every builtin field was defined in
          // GetBuiltinUploadFields; the lookup has no check for a missing entry.
          string value = action_field_set.Fields[field_name].Value;
          if (string.IsNullOrEmpty(value))
            value = default_value;
          return value;
        }

        // A missing folder stays null rather than becoming empty, so the client receives null for
        // upload_folder_id, which is that parameter's default.
        Folder = GetFieldValue(FIELD_NAME_FOLDER, null)?.Trim();
        Name = GetFieldValue(FIELD_NAME_NAME, null)?.Trim();
      }

      // This method is called when the UI needs to know what fields are available
      // required by your connector.
      public static ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
      {
        upload_field_set.AvailableFieldTypes = FIELD_TYPES;
        // Users may type field names beyond the two builtin ones, but Load only reads Folder and
        // Name.
        upload_field_set.AllowArbitraryFieldNameEntry = true;

        // Both builtin fields accept only the String type.
        upload_field_set.AddField(FIELD_NAME_FOLDER, "", true, FIELD_TYPES, FIELD_TYPE_STRING);
        upload_field_set.AddField(FIELD_NAME_NAME, "", true, FIELD_TYPES, FIELD_TYPE_STRING);

        return ActionResult.Ok;
      }

      public global::Dropbox.Api.Files.FileMetadata LoadDocument()
      {
        return null;
      }
    }
  }
}
