/*
 * Implements the routing import action for an Outlook mailbox: it declares the action's settings,
 * imports the available emails into a target folder, and serves the browse buttons of the two
 * folder settings. SettingDefinitions registers every setting and subscribes OnBrowseSetting to
 * the settings' browsing event. ImportDocumentsAsync first builds the download options and then
 * creates a client through the shared connector. It then rewrites mailbox placeholders in the
 * filesystem subfolder from the source folder's ancestor chain, hands the work to
 * ClientUtils.DownloadAvailableEmailsAsync and maps the outcome to an ImportedDocumentsResult. The
 * browse handler reads the browse window settings stored under the BrowseMailboxes prefix.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Common;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Types;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Connectors.Sdk.Client.Settings;
using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Client.Actions;

/// <summary>
/// KIM action for routing actions.
/// </summary>
/// <inheritdoc />
internal class RoutingImportDocuments : IRoutingImportDocuments
{
    /// <summary>
    /// This one connector creates the clients for both importing and browsing, each time from the
    /// connection settings passed in.
    /// </summary>
    private readonly Connector _connector;

    /// <summary>
    /// Initializes a new instance of the <see cref="RoutingImportDocuments"/> class.
    /// </summary>
    /// <param name="connector">A reference to the connector.</param>
    public RoutingImportDocuments(Connector connector)
    {
        _connector = connector;
    }

    #region Settings

    #region Setting Convenience Keys

    /// <summary>
    /// The same prefix is used when the browse window settings are added in SettingDefinitions and
    /// when LoadSettings reads them back. Keeping it in one constant keeps the two calls in step.
    /// </summary>
    private const string BROWSE_MAILBOXES_PREFIX = "BrowseMailboxes";

    #endregion

    /// <inheritdoc />
    public bool SettingDefinitions(IContext context, ISettings import_documents_settings)
    {
        // events
        import_documents_settings.SettingBrowsing += OnBrowseSetting;

        // settings - mailbox
        import_documents_settings.AddTextSetting(
            setting_id: "Mailbox",
            display_name: "Mailbox",
            description: "The user id or user principal name (e.g. invoices@company.example) of the mailbox to download emails from. Or leave blank for the authenticated user's mailbox (not available when using application permissions)",
            default_value: null);

        // settings - folders
        import_documents_settings.AddBrowseSetting(
            setting_id: "SourceMailboxFolder",
            display_name: "Source Folder",
            description: "Select the mailbox folder to download emails from, default is Inbox");
        import_documents_settings.AddTextSetting(
            setting_id: "FilterExpression",
            display_name: "Filter Expression",
            description: "Specify the Filter Expression to include, for processing, emails which match the expression and exclude those which don't match the expression; leave blank for no Filtering");
        // OnBrowseSetting matches this id and "SourceMailboxFolder" literally. If either is
        // renamed here and not in that switch, its browse request falls into the default case and
        // is cancelled.
        import_documents_settings.AddBrowseSetting(
            setting_id: "MoveToMailboxFolder",
            display_name: "Move to folder",
            description: "Select the mailbox folder to move the email to after processing, or leave blank to delete the email");

        // settings - email download options
        import_documents_settings.AddListSetting(
            setting_id: "DownloadAttachmentsFilter",
            display_name: "Download attachments filter",
            description: "Select 'Import Types Only' to only download file types this Job can import, otherwise select 'All' to download all file types",
            ConnectorEditModes.ReadOnly,
            default_value: DownloadAttachmentTypesConverter.ToName(DownloadAttachmentTypes.ImportTypesOnly),
            options: DownloadAttachmentTypesConverter.GetNames());
        // Text settings hold strings, so the default is the text "0". The Numeric validation
        // restricts what can be entered.
        import_documents_settings.AddTextSetting(
            setting_id: "DownloadCountLimit",
            display_name: "Download count limit",
            description: "Specify the maximum number of emails to display/download, default is 0 for unlimited",
            validations: ConnectorTextBoxValidations.Numeric,
            default_value: "0");

        // settings - document naming
        import_documents_settings.AddListSetting(
            setting_id: "SearchResultFilter",
            display_name: "Email search filter",
            description: "Optionally restrict email search results using this filter",
            ConnectorEditModes.ReadOnly,
            default_value: "None",
            options: EmailDownloadOptionsManager.SearchResultFilterMap.Keys);
        import_documents_settings.AddTextSetting(
            setting_id: "EmailDocumentBaseName",
            display_name: "Document basename",
            description: "Specify the base name to use when downloading the email or attachments (supported placeholders include <<Email:ToAddress>>, <<Email:Subject>>, <<Attachment:Base>>, and <<Attachment:Number>>)");

        // settings - index file
        import_documents_settings.AddCheckBoxSetting(
            setting_id: "CreateEmailIndexFile",
            display_name: "Create index from headers",
            description: "Generate an XML index file from the email header that can be used to populate fields in KFI",
            checked_value: "true",
            unchecked_value: "false",
            default_value: false);
        // This setting and HtmlTagsToRemove below pass CreateEmailIndexFile as visibility_control,
        // which ties their display to that checkbox.
        import_documents_settings.AddCheckBoxSetting(
            setting_id: "ConvertHtmlBodyToXml",
            display_name: "Convert HTML body to XML",
            description: "Convert HTML body to XML when inserting it into the XML index file",
            checked_value: "true",
            unchecked_value: "false",
            default_value: false,
            visibility_control: "CreateEmailIndexFile");
        import_documents_settings.AddTextSetting(
            setting_id: "HtmlTagsToRemove",
            display_name: "HTML tags to remove",
            description: "Enter the name of the HTML tags to remove when converting the HTML body to XML (for example, \"img;br;script\")",
            visibility_control: "CreateEmailIndexFile");

        // settings - eml file
        import_documents_settings.AddCheckBoxSetting(
            setting_id: "CreateEmlFileFromEmail",
            display_name: "Generate .eml file from email",
            description: "Generates an .eml file from the email body and TIFF/PDF attachments",
            checked_value: "true",
            unchecked_value: "false",
            default_value: false);

        // settings - outlook browsing
        import_documents_settings.AddTextSetting(
            setting_id: "FilesystemSubfolder",
            display_name: "Filesystem subfolder",
            description: "The subfolder to use in the Route's import directory, or leave blank to not use a subfolder");
        // This is the only checkbox here that defaults to checked. Like the others, it stores the
        // string "true" or "false".
        import_documents_settings.AddCheckBoxSetting(
            setting_id: "MarkAsReadAfterMove",
            display_name: "Mark Email as Read after Move",
            description: "Marks Email as Read after moving between mailboxes",
            checked_value: "true",
            unchecked_value: "false",
            default_value: true);
        import_documents_settings.AddCheckBoxSetting(
            setting_id: "DownloadNewestEmailsFirst",
            display_name: "Download Newest Emails First",
            description: "Download Newest Emails first if checked; otherwise, oldest first",
            checked_value: "true",
            unchecked_value: "false",
            default_value: false);

        // settings - signed attachments
        import_documents_settings.AddCheckBoxSetting(
            setting_id: "LoadSignedAttachments",
            display_name: "Load Signed Attachments",
            description: "Load Signed Attachments when Selecting an Email. WARNING: This will slow email selection.",
            checked_value: "true",
            unchecked_value: "false",
            default_value: false);

        // settings - browse window
        import_documents_settings.AddBrowseWindowSettings(prefix: BROWSE_MAILBOXES_PREFIX);

        // Returns true unconditionally, because none of the registration calls above is checked
        // for failure.
        return true;
    }

    /// <summary>
    /// OnBrowseSetting calls this on every browse, so the record is rebuilt from the action
    /// settings as they are at that moment.
    /// </summary>
    private static RoutingImportDocumentsSettings LoadSettings(ISettings action_settings) =>
        new()
        {
            BrowseWindowSettings = action_settings.LoadBrowseWindowSettings(prefix: BROWSE_MAILBOXES_PREFIX)
        };

    #endregion

    #region IImportDocuments

    /// <summary>
    /// Import the available emails, applying attachment and email filters.
    /// </summary>
    /// <param name="context">The connector context.</param>
    /// <param name="connection_settings">The connection settings.</param>
    /// <param name="import_documents_settings">The import action settings.</param>
    /// <param name="files_to_import">The files to import.</param>
    /// <param name="files_to_delete">The files to delete.</param>
    /// <param name="target_folder">Target path to write to.</param>
    /// <param name="cancellation_token">Optional cancellation token.</param>
    /// <returns>The import result.</returns>
    public async Task<ImportedDocumentsResult> ImportDocumentsAsync(IContext context, ISettings connection_settings, ISettings import_documents_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, CancellationToken cancellation_token = default(CancellationToken))
    {
        // No exception leaves this method. A cancellation becomes Cancel, and any other exception
        // is logged and becomes Error with the exception message.
        try
        {
            // get download options
            EmailDownloadOptions download_options = EmailDownloadOptionsManager.From(context, import_documents_settings, files_to_import);

            // get client
            var (result, client, error_message) = _connector.CreateClient(context, connection_settings);
            // Any result other than Connected is returned at once, together with the client's
            // error message, before the mailbox is touched.
            if (result != ActionProviderResult.Connected)
            {
                return new()
                {
                    Result = result,
                    ErrorMessage = error_message
                };
            }

            // get mailbox client
            OutlookMailboxClient? mailbox_client = client.GetMailboxClient(download_options.MailboxId);

            {
                // resolve mailbox placeholders in filesystem subfolder

                var root_folder_result = await mailbox_client.GetMailboxFolderAncestorsAndSelfAsync(download_options.SourceFolderId, cancellation_token);
                // If the source folder's ancestor chain can't be fetched, that failure is
                // converted and returned, and no download starts.
                if (!root_folder_result.Success)
                {
                    return root_folder_result.ToImportedDocumentsResult();
                }

                // The replacer is built from the source folder's ancestors. Only
                // FilesystemSubfolder is rewritten, and the backslash passed to Replace is the
                // Windows directory separator.
                MailboxPlaceholderReplacer folder_path_replacer = new(
                    root_folder_result.Value);
                // The with expression makes a copy in which only FilesystemSubfolder changes;
                // every other download option keeps its value.
                download_options = download_options with
                {
                    FilesystemSubfolder = folder_path_replacer.Replace(download_options.FilesystemSubfolder, "\\")
                };
            }

            // download
            return (await ClientUtils.DownloadAvailableEmailsAsync(context, mailbox_client, download_options, target_folder, cancellation_token).ConfigureAwait(false)).Result switch
            {
                ActionResult.Ok => ImportedDocumentsResult.Accept(),
                ActionResult.Cancel => ImportedDocumentsResult.Cancel(),
                ActionResult.Unauthorised => ImportedDocumentsResult.Unauthorised(),
                _ => ImportedDocumentsResult.Error("Download available emails failed")
            };
        }
        catch (OperationCanceledException)
        {
            // Cancellation yields Cancel whether the download throws it or returns
            // ActionResult.Cancel. The switch above turns any ActionResult other than Ok, Cancel
            // or Unauthorised into the generic "Download available emails failed" error.
            return ImportedDocumentsResult.Cancel();
        }
        catch (Exception ex)
        {
            // The full exception goes to the logger. The user message carries only the method name
            // and ex.Message, and that same message is returned as the error.
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage($"{nameof(ImportDocumentsAsync)} Ex: {ex.Message}");
            return ImportedDocumentsResult.Error(ex.Message);
        }
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Handles the browse clicks of the settings object it is subscribed to. Every failure path in
    /// this handler reports back by setting e.Cancel.
    /// </summary>
    private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
    {
        try
        {
            // get current action settings
            RoutingImportDocumentsSettings action_settings = LoadSettings(e.ActionSettings);

            // create client from connection settings
            if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out OutlookClient outlook_client))
            {
                // Without a connected client there is nothing to browse, so the request is
                // cancelled here without logging anything.
                e.Cancel = true;
                return;
            }

            // Dispatches on the id of the setting whose browse was clicked; both folder settings
            // share one handler.
            switch (e.CurrentSetting.Id)
            {
                case "SourceMailboxFolder":
                case "MoveToMailboxFolder":
                {
                    // Both folder pickers list the folders of the mailbox named in the Mailbox
                    // setting, which is read again from the action settings on every browse.
                    string mailbox_setting = e.ActionSettings["Mailbox"].Value;
                    OutlookMailboxClient mailbox_client = outlook_client.GetMailboxClient(mailbox_setting);
                    // Passes on the same event args, so BrowseMailboxes works on this request,
                    // together with the browse window settings loaded above.
                    ClientUtils.BrowseMailboxes(e, mailbox_client, action_settings.BrowseWindowSettings);
                    break;
                }

                // Any other setting id is cancelled, so an unrecognised browse request is never
                // left unanswered.
                default:
                    e.Cancel = true;
                    break;
            }
        }
        catch (Exception ex)
        {
            e.Context.Logger.LogWarning(ex, ex.ToString());
            e.Context.LogUserErrorMessage($"{nameof(OnBrowseSetting)} Ex: {ex.Message}");
            // Exceptions don't escape the event handler: they are logged, shown to the user as a
            // message and the browse is cancelled.
            e.Cancel = true;
        }
    }

    #endregion
}

#region Settings

/// <inheritdoc cref="RoutingImportDocuments" />
internal record RoutingImportDocumentsSettings
{
    /// <summary>
    /// Gets or initialises the browse window settings.
    /// </summary>
    public IBrowseWindowSettings BrowseWindowSettings { get; init; }
};

#endregion
