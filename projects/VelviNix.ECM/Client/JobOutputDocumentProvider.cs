/*
 * Defines the settings of an output-document action and runs that action. The visible settings are
 * a search profile, an upload chunk size and a return ID. Hidden text settings keep the form
 * position and the saved searches from one run to the next. OutputDocument loads the settings,
 * creates a client, reads the document schema, resolves the chosen profile and shows a modal form.
 * On OK it writes the form's saved searches back into the settings and fills the document
 * references with the form's IDs. The browse handler that SettingDefinitions attaches lets the
 * user pick a profile name from the schema, and failures are logged and reported instead of
 * thrown.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.UI.Forms;
using PriraTor.Connectors.VelviNix.Ecm.Utils;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.VelviNix.Ecm.Settings;
using IContext = PriraTor.Connectors.Sdk.Client.IContext;

namespace PriraTor.Connectors.VelviNix.Ecm.Client;

internal class JobOutputDocumentProvider : IJobOutputDocument
{
    #region Fields

    private const string SEARCH_PROFILE = "SearchProfile";
    private const string UPLOAD_CHUNK_SIZE = "UploadChunkSize";
    private const string RETURN_ID = "ReturnId";

    private readonly IClientConnector _connector;

    /// <summary>
    /// Choices for the chunk size list; the default "512 KB" is one of them, and
    /// Converters.GetUploadChunkSizeFromParameters turns the chosen text into the integer stored in
    /// the settings record.
    /// </summary>
    private static readonly string[] UPLOAD_CHUNK_SIZES = { "256 KB", "512 KB", "1 MB", "2 MB" };

    /// <summary>
    /// The keys of the hidden settings must match in SettingDefinitions, LoadSettings and
    /// SaveFormSettings, or saved values are read from or written to the wrong setting.
    /// </summary>
    private const string FORM_POSITION = "FormPosition";

    private const string SAVED_DOCUMENT_SEARCHES = "SavedDocumentSearches";
    private const string SAVED_INDEX_SEARCHES = "SavedIndexSearches";
    private const string LAST_INDEX_SEARCH_VIEW_NAME = "LastIndexSearchViewName";

    #endregion

    #region Actions

    #region Settings Definitions

    public JobOutputDocumentProvider(IClientConnector connector) => _connector = connector;

    public bool SettingDefinitions(IContext context, ISettings output_settings)
    {
        output_settings.AddBrowseSetting(
            SEARCH_PROFILE, "Search Profile",
            "Select the search profile to use when searching for indexes, or leave blank to show all views.");
        output_settings.AddListSetting(
                UPLOAD_CHUNK_SIZE, "Upload Chunk Size",
                "The upload chunk size to use when uploading files to ECM using the CMIS connector.",
                edit_mode: ConnectorEditModes.ViewOnly, default_value: "512 KB", options: UPLOAD_CHUNK_SIZES);
        output_settings.AddListSetting(RETURN_ID, "Return ID",
                "Specify the type of ID that should be used to populate the <<DOCID>> placeholder.",
                edit_mode: ConnectorEditModes.ViewOnly,
                default_value: "Document",
                options: DocumentReferenceTypeNames.All());
        // Hidden persisted parameters
        output_settings.AddTextSetting(FORM_POSITION, string.Empty);
        // These persisted values start empty and are only filled by SaveFormSettings after a
        // dialog is accepted.
        output_settings.AddTextSetting(SAVED_DOCUMENT_SEARCHES, string.Empty);
        output_settings.AddTextSetting(SAVED_INDEX_SEARCHES, string.Empty);
        output_settings.AddTextSetting(LAST_INDEX_SEARCH_VIEW_NAME, string.Empty);

        // Set internal settings to be invisible
        output_settings[FORM_POSITION].Visible = false;
        output_settings[SAVED_DOCUMENT_SEARCHES].Visible = false;
        output_settings[SAVED_INDEX_SEARCHES].Visible = false;
        output_settings[LAST_INDEX_SEARCH_VIEW_NAME].Visible = false;

        // Event Handlers
        output_settings.SettingBrowsing += (_, e) => OnBrowseSetting(_connector, e);

        return true;
    }

    /// <summary>
    /// Takes a snapshot for one run. FormPosition is passed as the setting object itself, not its
    /// value, and goes unchanged to ShowDialog. Saved searches go through DeserialiseOrNull with
    /// the logger.
    /// </summary>
    private static JobOutputDocumentProviderSettings LoadSettings(Microsoft.Extensions.Logging.ILogger logger, ISettings action_settings) => new()
    {
        SearchProfile = action_settings[SEARCH_PROFILE].Value,
        UploadChunkSize = Converters.GetUploadChunkSizeFromParameters(action_settings[UPLOAD_CHUNK_SIZE].Value),
        ReturnDocumentReferenceType = action_settings[RETURN_ID].Value,
        FormPosition = action_settings[FORM_POSITION],
        FormSettings = new OutputFormSettings
        {
            SavedDocumentSearches = SavedIndexSearchSerialiser.DeserialiseOrNull(logger, action_settings[SAVED_DOCUMENT_SEARCHES].Value),
            SavedIndexSearches = SavedIndexSearchSerialiser.DeserialiseOrNull(logger, action_settings[SAVED_INDEX_SEARCHES].Value),
            LastIndexSearchViewName = action_settings[LAST_INDEX_SEARCH_VIEW_NAME].Value
        }
    };

    /// <summary>
    /// Writes back only the values the form can change; the profile, chunk size and return ID
    /// settings are left as they are.
    /// </summary>
    private static void SaveFormSettings(Microsoft.Extensions.Logging.ILogger logger, ISettings action_settings, OutputFormSettings form_settings)
    {
        action_settings[SAVED_DOCUMENT_SEARCHES].Value = SavedIndexSearchSerialiser.SerialiseOrNull(logger, form_settings.SavedDocumentSearches);
        action_settings[SAVED_INDEX_SEARCHES].Value = SavedIndexSearchSerialiser.SerialiseOrNull(logger, form_settings.SavedIndexSearches);
        action_settings[LAST_INDEX_SEARCH_VIEW_NAME].Value = form_settings.LastIndexSearchViewName;
    }

    #endregion

    public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
    {
        try
        {
            // Loading runs inside the try, so a conversion or deserialisation error ends as
            // CompletedWithErrors, not as an exception to the caller.
            var settings = LoadSettings(context.Logger, output_settings);

            if (!_connector.CreateClient(context, connection_settings, out var client))
                return ActionResult.CompletedWithErrors;

            var ecmSettings = _connector.LoadDocumentSchemaOrNull(connection_settings);

            if (ecmSettings == null)
            {
                // The same text goes to the log and to the user.
                context.Logger.LogWarning("No document schema file found. Please configure the 'Document Schema' field in the Connection Properties and then try again.");
                context.LogUserErrorMessage("No document schema file found. Please configure the 'Document Schema' field in the Connection Properties and then try again.");
                return ActionResult.CompletedWithErrors;
            }

            // docId stays 0 if there is no previous reference. It is also 0 when parsing fails:
            // for a previous reference "abc", TryParse fails, sets docId to 0 and the warning
            // below is logged.
            var docId = 0;
            var documentId = 0;
            var documentSetId = 0;
            SearchFormProfile? profile = null;
            // A blank profile leaves profile null, and the form receives null.
            if (!string.IsNullOrWhiteSpace(settings.SearchProfile))
            {
                context.Logger.LogInformation($"Searching for search form profile: {settings.SearchProfile}");
                // Names are compared ignoring case under the current culture, and the first match
                // wins. A missing list counts as empty, so any non-blank name then throws, and the
                // catch below turns that into CompletedWithErrors.
                profile = (ecmSettings.SearchFormProfiles ?? new List<SearchFormProfile>()).FirstOrDefault(profile => profile.Name.Equals(settings.SearchProfile, StringComparison.CurrentCultureIgnoreCase));
                if (profile == null)
                    throw new Exception($"Search profile {settings.SearchProfile} does not exist");
            }

            if (context.PreviousDocumentReferences.Count > 0 && !int.TryParse(context.PreviousDocumentReferences[0].InternalValue, out docId))
                context.Logger.LogWarning($"Unable to parse previous document reference '{context.PreviousDocumentReferences[0].InternalValue}'");

            // The using block disposes the form on every path: accepted, closed another way, or
            // ending in an exception.
            using (var form = new OutputDocument_Form(client, context, ecmSettings, settings.FormSettings, document_path, docId, profile, settings.UploadChunkSize))
            {
                context.Logger.LogInformation("Showing Output Document Form");

                // Only DialogResult.OK counts as success; any other result leaves the block and
                // reaches the Cancelled return at the end.
                if (context.GetService<IWindowManager>().ShowDialog(form, settings.FormPosition, context.OwnerWindowHandle) == DialogResult.OK)
                {
                    documentId = form.DocumentId;
                    documentSetId = form.DocumentSetId;

                    // Saved searches are kept only after OK, so a cancelled dialog leaves the
                    // stored searches unchanged.
                    SaveFormSettings(context.Logger, output_settings, settings.FormSettings);

                    context.Logger.LogInformation($"Updating document reference. DocID={documentId}, DocSetID={documentSetId}");
                    // Both IDs are passed as decimal strings along with the configured return ID
                    // type; DocID 42 and DocSetID 7 become "42" and "7".
                    document_references.Populate(settings.ReturnDocumentReferenceType, documentId.ToString(), documentSetId.ToString());

                    return ActionResult.Success;
                }
            }
        }
        catch (Exception ex)
        {
            // The full exception goes to the log, while the user sees only its message.
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage($"OutputDocument Ex: {ex.Message}");
            return ActionResult.CompletedWithErrors;
        }

        // Reached only when the dialog closed with a result other than OK.
        return ActionResult.Cancelled;
    }

    #endregion

    #region Browse Button

    /// <summary>
    /// Sets new_value or cancel through ref parameters for OnBrowseSetting. If the client can't be
    /// created, the browse is cancelled. If the schema is missing, it returns without setting
    /// either, so the caller's values stay as they were.
    /// </summary>
    private static void OnBrowseSearchProfileSetting(IClientConnector connector, IContext context, ISettings connection_settings, string current_value, ref string? new_value, ref bool cancel)
    {
        if (!connector.CreateClient(context, connection_settings, out var client))
        {
            cancel = true;
            return;
        }

        var ecmSettings = connector.LoadDocumentSchemaOrNull(connection_settings);

        context.Logger.LogInformation("Getting search form profile names");

        if (ecmSettings == null)
        {
            context.Logger.LogWarning("ECM settings File must be configured to perform this operation.");
            context.LogUserErrorMessage("ECM settings file must be configured to perform this operation.");
            return;
        }

        // The user chooses only from the profile names in the schema, so a name picked here
        // matches one in OutputDocument's lookup.
        var items = (ecmSettings.SearchFormProfiles ?? new List<SearchFormProfile>()).Select(x => x.Name).ToList();

        context.Logger.LogInformation("Showing Choose From List Form");

        // Only ActionResult.Success takes on the chosen name; any other result cancels the browse
        // and keeps the current value.
        if (context.GetService<IFormTools>().ShowChooseFromListForm("Select Search Profile", string.Empty, items, current_value, out string new_item, owner_handle: context.OwnerWindowHandle) == ActionResult.Success)
        {
            new_value = new_item;
        }
        else
        {
            cancel = true;
        }
    }

    /// <summary>
    /// Properties can't be passed by ref, so e.NewValue and e.Cancel are copied into locals and
    /// written back afterwards. For any setting other than the search profile, they go back
    /// unchanged.
    /// </summary>
    private static void OnBrowseSetting(IClientConnector connector, SettingBrowsingEventArgs e)
    {
        try
        {
            var new_value = e.NewValue;
            var cancel = e.Cancel;

            if (e.CurrentSetting.Id == SEARCH_PROFILE)
            {
                OnBrowseSearchProfileSetting(connector, e.Context, e.ConnectionSettings, e.CurrentSetting.Value, ref new_value, ref cancel);
            }

            e.NewValue = new_value;
            e.Cancel = cancel;
        }
        catch (Exception ex)
        {
            e.Context.Logger.LogWarning(ex, ex.ToString());
            e.Context.LogUserErrorMessage($"OnBrowseSetting Ex: {ex.Message}");
            // An exception always cancels the browse, so a partly set value is never applied.
            e.Cancel = true;
        }
    }

    #endregion
}

/// <summary>
/// Holds the settings of a single OutputDocument run; LoadSettings replaces the null and zero
/// defaults on every property.
/// </summary>
internal record JobOutputDocumentProviderSettings()
{
    public string SearchProfile { get; init; } = null;
    public int UploadChunkSize { get; init; } = 0;
    public string ReturnDocumentReferenceType { get; init; } = null;
    public OutputFormSettings FormSettings { get; init; } = null;
    public ISetting FormPosition { get; init; } = null;
}
