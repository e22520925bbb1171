/*
 * Defines the settings of a lookup field that browses for documents or folders, opens pickers for
 * two of those settings, and at run time shows a browse window and writes the choice into the
 * field's display values. SettingDefinitions registers the settings and hooks OnBrowseSetting to
 * their browse event. Both that handler and ShowBrowseDialog read stored values back through
 * LoadSettings into a BrowseDocumentOrFolderSettings record. ShowBrowseDialog creates a REST
 * client with MaxResults and hands it to the injected browse handler. AppendOrOverwriteFieldValue
 * then merges the chosen value with any existing one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.iManageWork.UI;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.iManageWork.RestApi;
using PriraTor.iManageWork.RestApi.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.iManageWork.Client.Actions;

internal class BrowseDocumentOrFolder : IKfiBrowse
{
    /// <summary>
    /// Setting ids: the same strings define the settings, read them in LoadSettings and pick the
    /// case in OnBrowseSetting, so all three uses must stay in step.
    /// </summary>
    private const string ALLOW_MULTI_SELECT = "AllowMultiSelect";
    private const string MAX_RESULTS = "MaxResults";
    private const string ROOT_FOLDER = "RootFolder";
    private const string USER_ID = "UserId";
    /// <summary>
    /// Placed between values when the user appends to an existing selection, e.g. "A" then "B"
    /// gives "A || B".
    /// </summary>
    private const string FILE_FOLDER_DELIMITER = " || ";
    private readonly Connector _connector;
    private readonly IBrowseHandler _browseHandler;

    public BrowseDocumentOrFolder(Connector connector, IBrowseHandler browse_handler)
    {
        _connector = connector;
        _browseHandler = browse_handler;
    }    

    public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
        // OnBrowseSetting answers browse requests from these settings and dispatches on the
        // setting id.
        kfi_field_settings.SettingBrowsing += OnBrowseSetting;
        kfi_field_settings.AddCheckBoxSetting(ALLOW_MULTI_SELECT, "Allow Multiple Selections",
            "Allow multiple selections when browsing files or folders", "true", "false", true);
        kfi_field_settings.AddBrowseWindowSettings();
        kfi_field_settings.AddTextSetting(MAX_RESULTS, "Max Results",
            "Specify the maximum number of results that search can return", ConnectorTextBoxValidations.Integer, "200",
            "");
        kfi_field_settings.AddBrowseSetting(ROOT_FOLDER, "Start at folder",
            "Select the workspace/folder to start at when browsing for a folder, or to search within when using a lookup query",
            ConnectorBrowseButtons.SettingValue);
        kfi_field_settings.AddBrowseSetting(USER_ID, "User Id",
            "Specify the User Id to browse for matters/workspaces from their perspective.",
            ConnectorBrowseButtons.SettingValue);
        return true;
    }

    /// <summary>
    /// Placeholders in RootFolder and UserId are resolved against the context. MaxResults falls
    /// back to 200 when the text is not an integer, e.g. "" or "abc" gives 200 and "50" gives 50.
    /// </summary>
    private BrowseDocumentOrFolderSettings LoadSettings(IContext context, ISettings action_settings)
    {
        return new BrowseDocumentOrFolderSettings
        {
            AllowMultiSelect = action_settings[ALLOW_MULTI_SELECT].Checked,
            MaxResults = int.TryParse(action_settings[MAX_RESULTS].Value, out var result) ? result : 200,
            RootFolder = context.ReplacePlaceholders(action_settings[ROOT_FOLDER].Value),
            UserId = context.ReplacePlaceholders(action_settings[USER_ID].Value),
            BrowseWindowSettings = action_settings.LoadBrowseWindowSettings()
        };
    }

    /// <summary>
    /// Settings are loaded first so that the configured UserId scopes the folder browse. If no
    /// client can be created or the dialog is not confirmed, NewValue stays unset and the setting
    /// keeps its value. Ids other than the two cases pass through unchanged.
    /// </summary>
    private void OnBrowseSetting(object? sender, SettingBrowsingEventArgs e)
    {
        var settings = LoadSettings(e.Context, e.ActionSettings);
        switch (e.CurrentSetting.Id)
        {
            case ROOT_FOLDER:
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out var client))
                    return;
                // The window offers folders and workspaces and returns the picked item's id.
                var window = new iManageBrowseWindowMediator(e.Context, client, settings.UserId,
                    BrowseTypes.FOLDER, BrowseTypes.WORKSPACE);
                if (DialogUtil.ShowBrowseWindowForId<iManageBrowseWindowMediator>(e.Context, window,
                        e.CurrentSetting.Value, settings.BrowseWindowSettings, out var new_value) == true)
                    e.NewValue = new_value;
                break;
            case USER_ID:
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out var restClient))
                    return;
                // The using block disposes the search window once the dialog closes.
                using (var s = new UsersSearchWindow(e.Context, restClient))
                {
                    // Only a result of true counts as a pick. False or null leaves the setting as
                    // it was.
                    if (DialogUtil.ShowSearchWindow(s, e.Context, null, out User result) == true)
                        e.NewValue = result.UserId;
                }
                break;
        }
    }

    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings,
        ISettings kfi_field_settings,
        out bool returns_hidden_data)
    {
        // Always reports that the field returns no hidden data.
        returns_hidden_data = false;
        return ActionResult.Ok;
    }

    public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings,
        List<string> display_values, List<string> hidden_values)
    {
        return ActionResult.Failed;
    }

    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings,
        out KfiFieldTypes field_type)
    {
        field_type = KfiFieldTypes.Lookup;
        return ActionResult.Ok;
    }

    /// <summary>
    /// Any result other than Ok is passed back unchanged and the field is left untouched.
    /// hidden_values goes to the browse handler but is not read or changed here.
    /// </summary>
    private ActionResult ShowWindow(IContext context, BrowseDocumentOrFolderSettings browse_document_or_folder_settings, IRestClient client, List<string> display_values,
        List<string> hidden_values)
    {
        var (result, value) = _browseHandler.ShowWindow(context, browse_document_or_folder_settings, client, display_values, hidden_values);
        if (result != ActionResult.Ok)
            return result;

        return AppendOrOverwriteFieldValue(context, display_values, value, browse_document_or_folder_settings.AllowMultiSelect);
    }

    /// <summary>
    /// Prompts only when multi-select is on and the first display value is non-empty. Example:
    /// existing ["A"] and choice "B" gives ["A || B"] on Append, ["B"] on Overwrite, and Failed
    /// with ["A"] kept on Cancel. Only entry 0 is changed; any later entries stay.
    /// </summary>
    private static ActionResult AppendOrOverwriteFieldValue(IContext context, List<string> display_values, string new_value, bool allow_multi_select)
    {
        if (allow_multi_select && display_values.Any() && !string.IsNullOrEmpty(display_values[0]))
        {
            var buttons = new List<CustomMessageBoxButton>();
            buttons.Add(new CustomMessageBoxButton("_Append To", "", true));
            buttons.Add(new CustomMessageBoxButton("_Overwrite", "", true));
            buttons.Add(new CustomMessageBoxButton("_Cancel", "", true));
            var result = context.GetService<IFormTools>().ShowCustomMessageBox("", "Existing value detected", buttons,
                CustomMessageBoxIcons.QuestionIcon, 0, 2, context.OwnerWindowHandle);
            switch (result)
            {
                // Result indices follow the order in which the buttons were added.
                case 0: // Append To
                    display_values[0] += FILE_FOLDER_DELIMITER + new_value;
                    return ActionResult.Ok;
                case 1: // Overwrite
                    display_values[0] = new_value;
                    return ActionResult.Ok;
                // Cancel, and any other result, is treated as a refusal to change the field.
                default: // Cancel
                    return ActionResult.Failed;
            }
        }

        // With multi-select off or no existing value, every prior entry is dropped and only the
        // new value remains.
        display_values.Clear();
        display_values.Add(new_value);
        return ActionResult.Ok;
    }

    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings,
        ISettings kfi_field_settings,
        List<string> display_values, List<string> hidden_values)
    {
        try
        {
            var settings = LoadSettings(context, kfi_field_settings);
            // MaxResults is passed to client creation. If no client is made, nothing is shown.
            if (!_connector.CreateClient(context, connection_settings, out var client, settings.MaxResults))
                return ActionResult.FailedDoNotRetry;

            return ShowWindow(context, settings, client, display_values, hidden_values);
        }
        catch (Exception ex)
        {
            // The full exception goes to the log, and only the short message goes to the user.
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
            return ActionResult.FailedDoNotRetry;
        }
    }
}

/// <summary>
/// Built only by LoadSettings. RootFolder and UserId hold placeholder-resolved text.
/// </summary>
internal record BrowseDocumentOrFolderSettings
{
    public bool AllowMultiSelect { get; init; }
    public IBrowseWindowSettings? BrowseWindowSettings { get; init; }
    public int MaxResults { get; init; }
    public string RootFolder { get; init; } = null!;
    public string UserId { get; init; } = null!;
}
