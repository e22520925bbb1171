/*
 * Implements the eDocs output action, which saves a scanned file into eDocs as a new document or
 * as a new version of an existing one. SettingDefinitions registers the action's settings and
 * attaches OnSettingBrowsing, which fills browse fields from eDocs lookups that mostly depend on
 * the chosen profile form. OutputDocument reads those settings, resolves placeholders and, when
 * location prompting is on, runs ShowSelectLocationForm before picking between a version save and
 * a new-document save. The `_last*` fields are shared across OutputDocument calls on one instance.
 * The DOCNUMBER and DOCNAME references written by JobImportDocumentProvider can steer the default
 * location.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
  /// <summary>
  /// Provides the eDocs Output action.
  /// </summary>
  class JobOutputDocumentProvider : IJobOutputDocument
  {
    /// <summary>
    /// These ids are the keys in SettingDefinitions, the cases of the OnSettingBrowsing switch and
    /// the indexers in OutputDocument. Changing one value here changes all three places together,
    /// but any literal copy elsewhere would no longer match.
    /// </summary>
    private const string APPLICATION_ID = "ApplicationId";
    private const string PROFILE_FORM = "ProfileForm";
    private const string HIDE_PROFILE = "HideProfile";
    private const string PROMPT_FOR_LOCATION = "PromptForLocation";
    private const string DOCNAME = "Docname";
    private const string AUTHOR_ID = "AuthorId";
    private const string TYPE_ID = "TypeId";
    private const string TYPIST_ID = "TypistId";
    private const string STORAGE = "Storage";
    private const string UDF_NAME_1 = "UdfName1";
    private const string UDF_VALUE_1 = "UdfValue1";
    private const string UDF_NAME_2 = "UdfName2";
    private const string UDF_VALUE_2 = "UdfValue2";
    private const string UDF_NAME_3 = "UdfName3";
    private const string UDF_VALUE_3 = "UdfValue3";
    private const string UDF_NAME_4 = "UdfName4";
    private const string UDF_VALUE_4 = "UdfValue4";
    private const string FORM_POSITION = "FormPosition";

    /// <summary>
    /// These fields survive between OutputDocument calls on the same instance, so the location,
    /// library and profile form chosen for one document become the defaults for the next.
    /// </summary>
    private string _lastLibraryName;
    private string _lastProfileForm;
    /// <summary>
    /// Written both by the Select Location form, through ref, and by the imported-reference
    /// override in OutputDocument. The version-save branch requires this id to be non-empty.
    /// </summary>
    private string _lastLocationId;
    private string _lastLocationName;
    /// <summary>
    /// Every entry point below calls GetOrCreateClient on this connector before touching eDocs.
    /// </summary>
    private readonly IClientConnector _connector;

    /// <summary>
    /// A null connector is rejected here, so later calls can use _connector without checking it.
    /// </summary>
    public JobOutputDocumentProvider( IClientConnector connector )
    {
      _connector = connector ?? throw new ArgumentNullException( nameof( connector ) );
    }

    /// <summary>
    /// Registers eighteen settings, one per id constant, and always returns true.
    /// </summary>
    public bool SettingDefinitions( IContext context, ISettings setting_definitions )
    {
      setting_definitions.AddBrowseSetting( APPLICATION_ID,
                                            "APP_ID",
                                            "Enter the name of the eDocs application (e.g. PriraTor) that displays TIF documents.",
                                            ConnectorBrowseButtons.List,
                                            ConnectorEditModes.FieldIsReadWrite,
                                            "ACROBAT",
                                            string.Empty,
                                            "" );

      setting_definitions.AddBrowseSetting( PROFILE_FORM,
                                            "PROFILE_FORM",
                                            "Enter the name of the eDocs Profile Form to use to save this document.",
                                            ConnectorBrowseButtons.List,
                                            ConnectorEditModes.FieldIsReadWrite,
                                            "DEF_PROF",
                                            string.Empty,
                                            "" );

      setting_definitions.AddCheckBoxSetting( HIDE_PROFILE,
                                              "Hide Profile",
                                              "Choose Yes to hide the eDocs profile form when saving this document.",
                                              "Yes",
                                              "No",
                                              false,
                                              string.Empty,
                                              "" );

      setting_definitions.AddCheckBoxSetting( PROMPT_FOR_LOCATION,
                                              "Prompt For Location",
                                              "Choose Yes to desiplay the Select Location form when saving this document.",
                                              "Yes",
                                              "No",
                                              false,
                                              string.Empty,
                                              "" );

      // The value is run through ProfilePlaceholderReplacer in OutputDocument, and an empty result
      // falls back to the scanned file's name without extension.
      setting_definitions.AddTextSetting( DOCNAME,
                                          "DOCNAME",
                                          "Enter a default DOCNAME, or use any of %AUTHOR_ID% %BARCODE% %DATE% %FILENAME% %TIME%, or leave blank.",
                                          ConnectorTextBoxValidations.TextFreeNullable,
                                          string.Empty,
                                          string.Empty,
                                          "" );

      // AUTHOR_ID and TYPIST_ID go through ProfilePlaceholderReplacer in OutputDocument, with the
      // client's current user and the input file name. APP_ID, TYPE_ID and STORAGE are passed on
      // unchanged.
      setting_definitions.AddBrowseSetting( AUTHOR_ID,
                                            "AUTHOR_ID",
                                            "Enter a valid AUHTOR_ID (e.g. ADMINISTRATOR), or use %AUTHOR_ID%, or use %IMPORT_DIRNAME%, or leave blank.",
                                            ConnectorBrowseButtons.List,
                                            ConnectorEditModes.FieldIsReadWrite,
                                            "%AUTHOR_ID%",
                                            string.Empty,
                                            "" );

      setting_definitions.AddBrowseSetting( TYPE_ID,
                                            "TYPE_ID",
                                            "Enter a valid document TYPE_ID (e.g. DEFAULT), or leave blank.",
                                            ConnectorBrowseButtons.List,
                                            ConnectorEditModes.FieldIsReadWrite,
                                            string.Empty,
                                            string.Empty,
                                            "" );

      setting_definitions.AddBrowseSetting( TYPIST_ID,
                                            "TYPIST_ID",
                                            "Enter a valid TYPIST_ID (e.g. ADMINISTRATOR), or use %AUTHOR_ID%, or use %IMPORT_DIRNAME%, or leave blank.",
                                            ConnectorBrowseButtons.List,
                                            ConnectorEditModes.FieldIsReadWrite,
                                            string.Empty,
                                            string.Empty,
                                            "" );

      setting_definitions.AddBrowseSetting( STORAGE,
                                            "STORAGE",
                                            "Enter a valid STORAGE type (e.g. KEEP), or leave blank.",
                                            ConnectorBrowseButtons.List,
                                            ConnectorEditModes.FieldIsReadWrite,
                                            string.Empty,
                                            string.Empty,
                                            "" );

      // A blank UDF name makes OutputDocument drop the whole name/value pair. Browsing this field
      // lists the columns of the selected profile form.
      setting_definitions.AddBrowseSetting( UDF_NAME_1,
                                            "UDF Name 1",
                                            "Enter a valid User Defined Field name.",
                                            ConnectorBrowseButtons.List,
                                            ConnectorEditModes.FieldIsReadWrite,
                                            string.Empty,
                                            string.Empty,
                                            "" );

      // UDF values are resolved with context.ReplacePlaceholders rather than the
      // ProfilePlaceholderReplacer used for DOCNAME, AUTHOR_ID and TYPIST_ID.
      setting_definitions.AddTextSetting( UDF_VALUE_1,
                                          "UDF Value 1",
                                          "Enter the User Defined Field value.",
                                          ConnectorTextBoxValidations.TextFreeNullable,
                                          string.Empty,
                                          string.Empty,
                                          "" );

      setting_definitions.AddBrowseSetting( UDF_NAME_2,
                                            "UDF Name 2",
                                            "Enter a valid User Defined Field name.",
                                            ConnectorBrowseButtons.List,
                                            ConnectorEditModes.FieldIsReadWrite,
                                            string.Empty,
                                            string.Empty,
                                            "" );

      setting_definitions.AddTextSetting( UDF_VALUE_2,
                                          "UDF Value 2",
                                          "Enter the User Defined Field value.",
                                          ConnectorTextBoxValidations.TextFreeNullable,
                                          string.Empty,
                                          string.Empty,
                                          "" );

      setting_definitions.AddBrowseSetting( UDF_NAME_3,
                                            "UDF Name 3",
                                            "Enter a valid User Defined Field name.",
                                            ConnectorBrowseButtons.List,
                                            ConnectorEditModes.FieldIsReadWrite,
                                            string.Empty,
                                            string.Empty,
                                            "" );

      setting_definitions.AddTextSetting( UDF_VALUE_3,
                                          "UDF Value 3",
                                          "Enter the User Defined Field value.",
                                          ConnectorTextBoxValidations.TextFreeNullable,
                                          string.Empty,
                                          string.Empty,
                                          "" );

      setting_definitions.AddBrowseSetting( UDF_NAME_4,
                                            "UDF Name 4",
                                            "Enter a valid User Defined Field name.",
                                            ConnectorBrowseButtons.List,
                                            ConnectorEditModes.FieldIsReadWrite,
                                            string.Empty,
                                            string.Empty,
                                            "" );

      setting_definitions.AddTextSetting( UDF_VALUE_4,
                                          "UDF Value 4",
                                          "Enter the User Defined Field value.",
                                          ConnectorTextBoxValidations.TextFreeNullable,
                                          string.Empty,
                                          string.Empty,
                                          "" );

      // This setting object is handed to the Select Location form as position_setting in
      // OutputDocument.
      setting_definitions.AddTextSetting( FORM_POSITION,
                                          "Form Position",
                                          "",
                                          ConnectorTextBoxValidations.TextFreeNullable,
                                          string.Empty,
                                          string.Empty,
                                          "" );

      // Hidden because this setting only stores the Select Location form's position between runs;
      // it is not meant to be edited by the user.
      setting_definitions[FORM_POSITION].Visible = false;

      // Hooked here so every browse button defined above is served by OnSettingBrowsing.
      setting_definitions.SettingBrowsing += OnSettingBrowsing;

      return true;
    }

    /// <summary>
    /// Serves the browse buttons of the settings page by opening the matching eDocs lookup.
    /// e.NewValue is changed only when the lookup succeeds, so a cancelled lookup keeps the old
    /// value. Errors are logged and never rethrown to the settings page.
    /// </summary>
    private void OnSettingBrowsing( object sender, SettingBrowsingEventArgs e )
    {
      // Column lookups depend on the profile form, so one must be chosen first; an empty column
      // name, such as a UDF value whose UDF name is still blank, is also rejected.
      void SelectColumnValue( IEdocsClient client, string column_name )
      {
        // Read from ActionSettings when the browse button is pressed, so the lookup uses whatever
        // profile form is entered at that moment, even if it has not been saved.
        var profile_form = e.ActionSettings[PROFILE_FORM].Value;
        if ( string.IsNullOrEmpty( profile_form ) )
        {
          e.Context.LogUserErrorMessage( "Profile Form is required to display this lookup." );
          return;
        }

        if ( string.IsNullOrEmpty( column_name ) )
        {
          e.Context.LogUserErrorMessage( "Column Name is required to display this lookup." );
          return;
        }

        string value = e.NewValue;
        // The current field value is passed in by ref, and it is copied back to e.NewValue only on
        // Success.
        if ( EdocsResult.Success == client.ShowProfileFormColumnValueLookup( profile_form, column_name, ref value ) )
        {
          e.NewValue = value;
        }
      }

      try
      {
        // Without a client, no lookup opens and e.NewValue is left unchanged.
        if ( !_connector.GetOrCreateClient( e.Context, e.ConnectionSettings, out var client ) )
        {
          return;
        }

        // HIDE_PROFILE, PROMPT_FOR_LOCATION, DOCNAME and FORM_POSITION have no case, so a browse
        // event for them does nothing.
        switch ( e.CurrentSetting.Id )
        {
          case PROFILE_FORM:
            {
              // Of the browse lookups here, this is the only one that needs no profile form,
              // because it is the lookup that chooses it.
              var profile_form_value = e.NewValue;
              if ( EdocsResult.Success == client.ShowProfileFormLookup( e.Context, e.Context.OwnerWindowHandle, ref profile_form_value ) )
              {
                e.NewValue = profile_form_value;
              }
            }
            break;

          // UDF names list the profile form's columns, so they also need a profile form.
          case UDF_NAME_1:
          case UDF_NAME_2:
          case UDF_NAME_3:
          case UDF_NAME_4:
            {
              // Same guard as in SelectColumnValue, but the column name is not checked, because
              // this lookup lists columns rather than values.
              var profile_form = e.ActionSettings[PROFILE_FORM].Value;
              if ( string.IsNullOrEmpty( profile_form ) )
              {
                e.Context.LogUserErrorMessage( "PROFILE_FORM is required to display this lookup." );
                return;
              }

              string value = e.NewValue;
              if ( EdocsResult.Success == client.ShowProfileFormColumnsLookup( e.Context, e.Context.OwnerWindowHandle, profile_form, string.Empty, ref value ) )
              {
                e.NewValue = value;
              }
            }
            break;

          // APP_ID, AUTHOR_ID, TYPE_ID, TYPIST_ID and STORAGE are all offered as values of profile
          // form columns. For example, browsing AUTHOR_ID with PROFILE_FORM "DEF_PROF" calls
          // ShowProfileFormColumnValueLookup("DEF_PROF", "AUTHOR_ID", ref value).
          case APPLICATION_ID:
            SelectColumnValue( client, "APP_ID" );
            break;

          case AUTHOR_ID:
            SelectColumnValue( client, "AUTHOR_ID" );
            break;

          case TYPE_ID:
            SelectColumnValue( client, "TYPE_ID" );
            break;

          case TYPIST_ID:
            SelectColumnValue( client, "TYPIST_ID" );
            break;

          case STORAGE:
            SelectColumnValue( client, "STORAGE" );
            break;

          // A UDF value is looked up in the column named by its paired UDF name setting.
          case UDF_VALUE_1:
            // If UDF Name 1 is blank, SelectColumnValue reports that a column name is required and
            // no lookup opens.
            SelectColumnValue( client, e.ActionSettings[UDF_NAME_1].Value );
            break;

          case UDF_VALUE_2:
            SelectColumnValue( client, e.ActionSettings[UDF_NAME_2].Value );
            break;

          case UDF_VALUE_3:
            SelectColumnValue( client, e.ActionSettings[UDF_NAME_3].Value );
            break;

          case UDF_VALUE_4:
            SelectColumnValue( client, e.ActionSettings[UDF_NAME_4].Value );
            break;
        }
      }
      catch ( Exception ex )
      {
        // Browse errors are only logged. Unlike the import action's handler, no user error message
        // is raised here.
        e.Context.Logger.LogWarning( ex, ex.ToString() );
      }
    }

    /// <summary>
    /// Saves the scanned file to eDocs and adds the resulting DOCNUMBER reference. With location
    /// prompting on, the user can pick an existing document, which adds a new version to it instead
    /// of creating a new document.
    /// </summary>
    public ActionResult OutputDocument( IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info )
    {
      try
      {
        // Returns Failure before any setting is read if no eDocs client can be obtained.
        if ( !_connector.GetOrCreateClient( context, connection_settings, out var client ) )
        {
          return ActionResult.Failure;
        }

        // Feeds the filename placeholder, and becomes the document name when DOCNAME resolves to
        // empty.
        string inputFileName = Path.GetFileNameWithoutExtension( document_path );

        // The user id and the file name are the inputs the profile placeholder replacer uses for
        // DOCNAME, AUTHOR_ID and TYPIST_ID.
        string currentUserId = client.CurrentUser;
        string appId = output_settings[APPLICATION_ID].Value;
        // For a document_path of C:\scan\Invoice42.tif, inputFileName is "Invoice42".
        string authorId = ProfilePlaceholderReplacer.ReplacePlaceholders( context, output_settings[AUTHOR_ID].Value, currentUserId, inputFileName );
        string docName = ProfilePlaceholderReplacer.ReplacePlaceholders( context, output_settings[DOCNAME].Value, currentUserId, inputFileName );
        string profileForm = output_settings[PROFILE_FORM].Value;
        string storage = output_settings[STORAGE].Value;
        string typeId = output_settings[TYPE_ID].Value;
        string typistId = ProfilePlaceholderReplacer.ReplacePlaceholders( context, output_settings[TYPIST_ID].Value, currentUserId, inputFileName );
        bool hideProfile = output_settings[HIDE_PROFILE].Checked;
        bool promptLocation = output_settings[PROMPT_FOR_LOCATION].Checked;

        // The list keeps the UDF 1 to 4 order, and the save call receives it in that order.
        var udfs = new List<(string Name, string Value)>() {
          (output_settings[UDF_NAME_1].Value, output_settings[UDF_VALUE_1].Value),
          (output_settings[UDF_NAME_2].Value, output_settings[UDF_VALUE_2].Value),
          (output_settings[UDF_NAME_3].Value, output_settings[UDF_VALUE_3].Value),
          (output_settings[UDF_NAME_4].Value, output_settings[UDF_VALUE_4].Value)
        };

        // Blank UDF names are dropped before saving, whatever their value.
        udfs = udfs.Where( udf => !string.IsNullOrEmpty( udf.Name ) ).ToList();
        // Placeholders are replaced after blank names are filtered out. A kept name whose value
        // resolves to empty is still sent with that empty value.
        udfs = udfs.Select( udf => (udf.Name, context.ReplacePlaceholders( udf.Value )) ).ToList();

        // Example: with DOCNAME blank, docName becomes "Invoice42" from the file name above.
        if ( string.IsNullOrEmpty( docName ) )
        {
          docName = inputFileName;
        }

        // Every path that reaches the final switch overwrites result with a save outcome first.
        // The prompt branch returns directly for any non-Success dialog result.
        EdocsResult result = EdocsResult.Cancelled;
        // A new-document save fills this through its out parameter, and a version save sets it to
        // the existing document's number.
        string docNumber = "";

        // With prompting off, the configured profile form is used and the client's current library
        // is not changed.
        if ( promptLocation )
        {
          context.Logger.LogInformation( "Prompting for location" );

          // Library and profile form are seeded only on first use; later calls keep what the user
          // picked previously.
          if ( string.IsNullOrEmpty( _lastLibraryName) )
          {
            // Taken from the client's current library on first use only, so it becomes the
            // dialog's starting library.
            _lastLibraryName = client.CurrentLibrary;
          }

          if ( string.IsNullOrEmpty( _lastProfileForm ) )
          {
            _lastProfileForm = profileForm;
          }

          // These locals stay null unless an imported document number is found, and they are later
          // compared against what the user chose.
          string location_id = null;
          string location_name = null;

          // A document number imported earlier in the same job overrides the remembered location,
          // so the scan defaults to being versioned onto that document.
          if ( context.PreviousDocumentReferences.Any( i => i.ReferenceType == DocumentReferenceTypes.NumericAlphaNumeric ) )
          {
            // Both references are indexed by key, which relies on the import action adding
            // DOCNUMBER and DOCNAME together.
            context.Logger.LogInformation( "Setting location to last imported document Id");
            // location_id stays null unless set here, which keeps it the marker for whether the
            // default came from an imported document.
            _lastLocationId = location_id = context.PreviousDocumentReferences["DOCNUMBER"].InternalValue;
            _lastLocationName = location_name = context.PreviousDocumentReferences["DOCNAME"].InternalValue;
          }

          // The instance fields are passed by ref, so the user's choices are stored on the
          // instance and become the next call's defaults.
          result = ShowSelectLocationForm( context,
                                                        output_settings[FORM_POSITION],
                                                        client,
                                                        ref _lastLocationName,
                                                        ref _lastLocationId,
                                                        ref _lastLibraryName,
                                                        ref _lastProfileForm );
          // Only Success goes on to save. Cancelled and Error return at once, before any save is
          // attempted.
          switch (result)
          {
            case EdocsResult.Success:
              // refresh last entered library in case user changed the library
              if ( !client.SetCurrentLibrary( _lastLibraryName, out var error_message ) )
              {
                // The library-change error text is shown to the user, and the save is abandoned.
                context.LogUserErrorMessage( error_message );
                return ActionResult.Failure;
              }
              // The profile form picked in the dialog replaces the configured PROFILE_FORM for
              // this save.
              profileForm = _lastProfileForm;

              // A new version is saved only when the user kept the imported document as the
              // location, compared case-insensitively. Any other choice, or no imported document
              // at all, creates a new document inside the chosen location.
              if ( (!string.IsNullOrEmpty( _lastLocationId )) && string.Equals( location_id, _lastLocationId, StringComparison.CurrentCultureIgnoreCase ) )
              {
                // Example: with imported DOCNUMBER "12345" and "12345" still selected, this branch
                // runs. Picking "777" instead runs the new-document save inside location "777". A
                // version save passes no docName, typeId, storage or UDFs.
                result = client.SaveVersionUsingProfileForm( document_path, hideProfile, location_id, location_name, profileForm, appId, authorId, typistId );
                // A version keeps the existing document's number, so that number is reported back.
                docNumber = location_id;
              }
              else
              {
                // The chosen location id is passed as the container for the new document, and
                // docNumber receives the new number.
                result = client.SaveDocumentUsingProfileForm( document_path, hideProfile, _lastLocationId, docName, profileForm, appId, authorId, typeId, typistId, storage, udfs, out docNumber );
              }
              break;

            case EdocsResult.Cancelled:
              context.Logger.LogInformation( "User cancelled" );
              return ActionResult.Cancelled;

            case EdocsResult.Error:
            default:
              // Both an explicit Error and any unexpected result from the form end the action as
              // Failure.
              context.Logger.LogWarning( "Select location error" );
              return ActionResult.Failure;
          }
        }
        else
        {
          context.Logger.LogInformation( "Not prompting for location" );

          // An empty location id saves without a chosen location.
          result = client.SaveDocumentUsingProfileForm( document_path, hideProfile, string.Empty, docName, profileForm, appId, authorId, typeId, typistId, storage, udfs, out docNumber );
        }

        // Maps the save outcome to the action result. A cancel during saving, for instance on a
        // shown profile form, becomes Cancelled.
        switch (result)
        {
          case EdocsResult.Success:
            // Added without a reference type, unlike the import action's DOCNUMBER, which is added
            // as NumericAlphaNumeric.
            document_references.Add(
              "DOCNUMBER",
              "Document Number",
              docNumber,
              docNumber,
              docNumber );

            return ActionResult.Success;

          case EdocsResult.Cancelled:
            return ActionResult.Cancelled;

          case EdocsResult.Error:
          default:
            return ActionResult.Failure;
        }
      }
      catch ( Exception ex )
      {
        // Exceptions here are only logged. The import action's catch also raises a user error
        // message.
        context.Logger.LogWarning( ex, ex.ToString() );
        return ActionResult.Failure;
      }
    }


    /// <summary>
    /// Runs the modal Select Location form. The ref values seed the form and come back as the
    /// user's choices. OK maps to Success, any other close to Cancelled, and an exception to Error.
    /// </summary>
    public EdocsResult ShowSelectLocationForm( IContext context,
      ISetting position_setting,
      IEdocsClient client,
      ref string location_name,
      ref string location_id,
      ref string library_name,
      ref string profile_form )
    {
      try
      {
        // The using block disposes the form once it closes, on both the normal and the exception
        // path.
        using ( var dialog = new UI.WinForms.SelectLocation_Form( context.Logger, client ) )
        {
          // The owner window handle parents the modal form, and the ref values are both its seeds
          // and its outputs.
          var result = dialog.ShowSelectLocationForm( context, position_setting, context.OwnerWindowHandle, ref location_name, ref location_id, 
            ref library_name, ref profile_form );

          // Any close other than OK, such as Cancel or the window's close box, is reported as
          // Cancelled.
          return result == DialogResult.OK ? EdocsResult.Success : EdocsResult.Cancelled;
        }
      }
      catch ( Exception ex )
      {
        context.Logger.LogWarning( ex, ex.ToString() );

        // OutputDocument treats Error through its Error/default case and returns Failure.
        return EdocsResult.Error;
      }
    }
  }
}
