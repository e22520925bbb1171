/*
 * Defines the settings of an Outlook email import job and runs the import. ImportDocumentsAsync
 * builds download options from those settings, opens a mailbox client through the injected
 * connector, and may let the user pick a subfolder of the source folder. It then resolves
 * placeholders in the filesystem subfolder from the folder's ancestors, and either shows an email
 * selection form or downloads the available emails. The download outcome is mapped to an
 * ImportedDocumentsResult. SettingDefinitions attaches OnBrowseSetting to the settings object, so
 * browse clicks on the two folder settings open a mailbox folder browser built from the same
 * connector.
 */
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Common;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Types;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using Microsoft.Graph;
using MimeKit.Tnef;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Client.Actions;

/// <summary>
/// Snapshot of the three settings that change control flow, filled only by LoadSettings; init-only
/// properties keep it fixed once read.
/// </summary>
internal record JobImportDocumentsSettings
{
    public bool PromptForSubfolder { get; init; }
    public bool SelectEmailsToImport { get;  init; }
    public IBrowseWindowSettings? BrowseWindowSettings { get; init; }
}

/// <summary>
/// The connector from the primary constructor is the only shared state; both the import and the
/// browse handler create a fresh client from it per call.
/// </summary>
internal class JobImportDocuments(Connector connector) : IJobImportDocuments
{
    /// <summary>
    /// These ids are used both when defining settings and when reading them in LoadSettings, so the
    /// two sides must stay equal.
    /// </summary>
    private const string PROMPT_FOR_SUBFOLDER = "PromptForSubfolder";
    private const string SELECT_EMAILS_PROPERTY_ID = "SelectEmailsToImport";
    private const string BROWSE_MAILBOXES_PREFIX = @"BrowseMailboxes";

    /// <summary>
    /// Registers the browse handler and every setting on the given object, then returns true
    /// unconditionally.
    /// </summary>
    public bool SettingDefinitions(IContext context, ISettings import_document_settings)
    {
        import_document_settings.SettingBrowsing += OnBrowseSetting;

        import_document_settings.AddTextSetting("Mailbox", "Mailbox", "The user id or user principal name (e.g. invoices@company.example) of the mailbox to download emails from. Or leave blank for the authenticated user's mailbox (not available when using application permissions)", ConnectorTextBoxValidations.None, null,"","");

        // Defaults to "inbox", so an untouched job reads from that folder id.
        import_document_settings.AddBrowseSetting("SourceMailboxFolder", "Source Folder", "Select the mailbox folder to download emails from, default is Inbox", ConnectorBrowseButtons.FolderDropDown, ConnectorEditModes.Edit, "inbox","","");

        import_document_settings.AddTextSetting("FilterExpression", "Filter Expression", "Specify the Filter Expression to include, for processing, emails which match the expression and exclude those which don't match the expression; leave blank for no Filtering", ConnectorTextBoxValidations.None, "", "", "");

        import_document_settings.AddCheckBoxSetting(PROMPT_FOR_SUBFOLDER, "Prompt for subfolder", "Prompt user to select subfolder to import emails from", "true", "false", false, "", "");

        // Default is null, so no destination folder is preselected.
        import_document_settings.AddBrowseSetting("MoveToMailboxFolder", "Move to folder", "Select the mailbox folder to move the email to after processing, or leave blank to delete the email", ConnectorBrowseButtons.FolderDropDown, ConnectorEditModes.Edit, null, "", "");

        import_document_settings.AddCheckBoxSetting(SELECT_EMAILS_PROPERTY_ID, "Select emails to download", "Check to prompt the user for which email messages to process", "true", "false", false, "", "");
        import_document_settings.AddCheckBoxSetting("SelectEmailsIncrementalLoad", "Incrementally Load Emails", "Incrementally load emails in the Select Emails form when the user scrolls to the end of the list, otherwise preload all emails", "true", "false", true, "", "");

        import_document_settings.AddListSetting("DownloadAttachmentsFilter", "Download attachments filter", "Select 'Import Types Only' to only download file types this Job can import, otherwise select 'All' to download all file types", ConnectorEditModes.Browse, DownloadAttachmentTypesConverter.ToName(DownloadAttachmentTypes.ImportTypesOnly), DownloadAttachmentTypesConverter.GetNames(), "", "");

        import_document_settings.AddListSetting("SearchResultFilter", "Email search filter", "Optionally restrict email search results using this filter", ConnectorEditModes.Browse, "None", EmailDownloadOptionsManager.SearchResultFilterMap.Keys, "", "");

        // Number validation with default "0"; per its description, 0 means no limit.
        import_document_settings.AddTextSetting("DownloadCountLimit", "Download count limit", "Specify the maximum number of emails to display/download, default is 0 for unlimited", ConnectorTextBoxValidations.Number, "0", "", "");

        import_document_settings.AddTextSetting("EmailDocumentBaseName", "Document basename", "Specify the base name to use when downloading the email or attachments (supported placeholders include <<Email:ToAddress>>, <<Email:Subject>>, <<Attachment:Base>>, and <<Attachment:Number>>)", ConnectorTextBoxValidations.None, "", "", "");
        import_document_settings.AddCheckBoxSetting("CreateEmailIndexFile", "Create index from headers", "Generate an XML index file from the email header that can be used to populate fields in KFI", "true", "false", false, "", "");
        // This setting and the next pass "CreateEmailIndexFile" in the argument every other
        // setting leaves empty.
        import_document_settings.AddCheckBoxSetting("ConvertHtmlBodyToXml", "Convert HTML body to XML", "Convert HTML body to XML when inserting it into the XML index file", "true", "false", false, "CreateEmailIndexFile", "");
        import_document_settings.AddTextSetting("HtmlTagsToRemove", "HTML tags to remove", "Enter the name of the HTML tags to remove when converting the HTML body to XML (for example, \"img;br;script\")", ConnectorTextBoxValidations.None, "", "CreateEmailIndexFile", "");
        import_document_settings.AddCheckBoxSetting("CreateEmlFileFromEmail", "Generate .eml file from email", "Generates an .eml file from the email body and TIFF/PDF attachments", "true", "false", false, "", "");

        import_document_settings.AddTextSetting("FilesystemSubfolder", "Filesystem subfolder", "The subfolder to use in the Job's import directory, or leave blank to not use a subfolder", ConnectorTextBoxValidations.None, "", "", "");

        import_document_settings.AddCheckBoxSetting("MarkAsReadAfterMove", "Mark Email as Read after Move", "Marks Email as Read after moving between mailboxes", "true", "false", true, "", "");
        import_document_settings.AddCheckBoxSetting("DownloadNewestEmailsFirst", "Download Newest Emails First", "Download Newest Emails first if checked; otherwise, oldest first", "true", "false", false, "", "");

        import_document_settings.AddCheckBoxSetting("LoadSignedAttachments", "Load Signed Attachments", "Load Signed Attachments when Selecting an Email. WARNING: This will slow email selection.", "true", "false", false, "", "");

        // These five settings hold layout state for the Select Emails form and are hidden after
        // creation.
        import_document_settings.AddTextSetting("SelectEmailsSplitterDistance", "Select Emails Form - Splitter Distance", "", ConnectorTextBoxValidations.None, "-1", "", "");
        import_document_settings.AddTextSetting("SelectEmailsSortOption", "Select Emails Form - Sort Option", "", ConnectorTextBoxValidations.None, "", "", "");
        import_document_settings.AddCheckBoxSetting("SelectEmailsSortAscending", "Select Emails Form - Sort Ascending", "", "true", "false", true, "", "");
        import_document_settings.AddTextSetting("SelectEmailsColumnWidths", "Select Emails Form - Column Widths", "", ConnectorTextBoxValidations.None, "", "", "");
        import_document_settings.AddTextSetting("SelectEmailsFormPosition", "Select Emails Form - Position", "", ConnectorTextBoxValidations.None, "", "", "");

        // The same prefix is passed to LoadBrowseWindowSettings in LoadSettings; a mismatch would
        // load settings that were never defined.
        import_document_settings.AddBrowseWindowSettings(BROWSE_MAILBOXES_PREFIX);

        // The indexer looks settings up by id, so these lines must come after the ids are added
        // above.
        import_document_settings["SelectEmailsSplitterDistance"].Visible = false;
        import_document_settings["SelectEmailsSortOption"].Visible = false;
        import_document_settings["SelectEmailsSortAscending"].Visible = false;
        import_document_settings["SelectEmailsColumnWidths"].Visible = false;
        import_document_settings["SelectEmailsFormPosition"].Visible = false;

        return true;
    }

    /// <summary>
    /// Reads checkbox states by id, so it only works on a settings object that went through
    /// SettingDefinitions.
    /// </summary>
    private static JobImportDocumentsSettings LoadSettings(ISettings action_settings) =>
        new()
        {
            PromptForSubfolder = action_settings[PROMPT_FOR_SUBFOLDER].Checked,
            SelectEmailsToImport = action_settings[SELECT_EMAILS_PROPERTY_ID].Checked,
            BrowseWindowSettings = action_settings.LoadBrowseWindowSettings(BROWSE_MAILBOXES_PREFIX)
        };
    
    /// <summary>
    /// Any exception not handled by the subfolder prompt's own catch ends in the outer catch as an
    /// error result, so callers get a result rather than an exception.
    /// </summary>
    public async Task<ImportedDocumentsResult> ImportDocumentsAsync(IContext context, ISettings connection_settings, ISettings import_documents_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, CancellationToken cancellation_token = default)
    {
        try
        {
            var settings = LoadSettings(import_documents_settings);

            // Download options combine the job settings with files_to_import and are later
            // replaced with copies via "with" as the source folder and subfolder are resolved.
            var download_options = EmailDownloadOptionsManager.From(context, import_documents_settings, files_to_import);

            // A non-Ok client result returns at once, carrying the connector's result code and
            // message.
            var (result, outlookClient, error_message) = connector.CreateClient(context, connection_settings);
            if (result != ActionProviderResult.Ok)
            {
                return new ImportedDocumentsResult { Result = result, ErrorMessage = error_message };
            }

            var mailbox_client = outlookClient.GetMailboxClient(download_options.MailboxId);

            if (settings.PromptForSubfolder)
            {
                try
                {
                    // Despite the variable name, this fetches the folders under the configured
                    // source folder to offer as choices. A failure is logged to the user unless it
                    // was a cancellation, and the failed result is converted as-is.
                    var ancestors_and_self_result = await mailbox_client.GetMailboxFoldersAsync(download_options.SourceFolderId, cancellation_token);
                    if (!ancestors_and_self_result.Success)
                    {
                        if(!ancestors_and_self_result.Cancelled)
                        {
                            context.LogUserErrorMessage(ancestors_and_self_result.ErrorMessage);
                        }
                        return ancestors_and_self_result.ToImportedDocumentsResult();
                    }

                    var folders = ancestors_and_self_result.Value;
                    // Ids and names are projected from the same list in the same order, so an
                    // index chosen from the names also selects the matching id.
                    var mailboxIds = folders.Select(x => x.Id).ToList();
                    var mailbox_names = folders.Select(x => x.DisplayName).ToList();

                    // The null preselection leaves nothing chosen initially. Any result other than
                    // Ok is treated as a user cancel.
                    if (context.GetService<IFormTools>().ShowChooseFromListForm("Select Subfolder", "", mailbox_names, (IEnumerable<int>)null, false, out var selected_indices, "", context.OwnerWindowHandle) == ActionResult.Ok)
                    {
                        // Only the first selected index is used. If the list is empty, First
                        // throws and the inner catch turns that into an error result.
                        var index = selected_indices.First();

                        var mailboxId = mailboxIds[index];
                        var mailbox_name = mailbox_names[index];

                        context.Logger.LogInformation($"Setting Mailbox = Id: '{mailboxId}', Name: '{mailbox_name}'");

                        // Only SourceFolderId changes. Everything after this point, including the
                        // ancestor lookup, uses the chosen subfolder.
                        download_options = download_options with { SourceFolderId = mailboxId };

                    }
                    else
                    {
                        context.Logger.LogInformation("User cancelled subfolder prompt");
                        return ImportedDocumentsResult.Cancel();
                    }
                }
                catch (Exception ex)
                {
                    context.LogUserErrorMessage("Get subfolders failed. Error=" + ex.Message);
                    return ImportedDocumentsResult.Error(ex.Message);
                }
            }

            // Runs after the prompt so placeholders resolve against the folder actually imported
            // from. Unlike the prompt, a failure here is returned without a user message.
            var ancestors_result = await mailbox_client.GetMailboxFolderAncestorsAndSelfAsync(download_options.SourceFolderId, cancellation_token);
            if (!ancestors_result.Success)
            {
                return ancestors_result.ToImportedDocumentsResult();
            }

            var replacer = new MailboxPlaceholderReplacer(ancestors_result.Value);
            // Replaces placeholders in FilesystemSubfolder using the folder chain, passing a
            // backslash as the separator argument.
            download_options = download_options with { FilesystemSubfolder = replacer.Replace(download_options.FilesystemSubfolder, @"\") };

            ImportItems import_items;
            // The selection path shows a form seeded from the hidden layout settings. The other
            // path downloads without user interaction.
            if (settings.SelectEmailsToImport)
            {
                var form_settings = Microsoft.Office365.Outlook.UI.SelectEmails.Common.SelectEmailsSettings.From(import_documents_settings);

                import_items = await ClientUtils.SelectAndDownloadEmailsAsync(context, mailbox_client, download_options, form_settings, target_folder, cancellation_token);

                context.Logger.LogInformation("Saving Select Emails form settings");
                // Form settings are written back whatever the download result, so layout changes
                // persist even after a cancel.
                form_settings.Save(import_documents_settings);
            }
            else
            {
                import_items = await ClientUtils.DownloadAvailableEmailsAsync(context, mailbox_client, download_options, target_folder, cancellation_token).ConfigureAwait(false);
            }

            // Ok, Cancel and Unauthorised map directly. Any other result becomes a generic error,
            // losing any more specific message.
            return import_items.Result switch
            {
                ActionResult.Ok => ImportedDocumentsResult.Accept(),
				ActionResult.Cancel => ImportedDocumentsResult.Cancel(),
				ActionResult.Unauthorised => ImportedDocumentsResult.Unauthorised(null),
				_ => ImportedDocumentsResult.Error("Download available emails failed")
			};
        }
        catch (Exception ex)
        {
            // The full exception goes to the log while the user sees only its message.
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("ImportDocumentsAsync Ex: " + ex.Message);
            return ImportedDocumentsResult.Error(ex.Message);
        }
	}
	
	/// <summary>
	/// Creates a new client on each browse click. If creation fails, the browse is cancelled.
	/// </summary>
	private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
    {
		try
		{
			var browse_settings = LoadSettings(e.ActionSettings);

			if (!connector.CreateClient(e.Context, e.ConnectionSettings, out OutlookClient? outlookClient))
			{
				e.Cancel = true;
				return;
			}

			switch (e.CurrentSetting.Id)
			{
				// Both folder settings share one browser, scoped to the mailbox currently entered
				// in the Mailbox setting rather than to resolved download options.
				case "SourceMailboxFolder" or "MoveToMailboxFolder":
					{
						var mailbox_id = e.ActionSettings["Mailbox"].Value;
						var mailbox_client = outlookClient.GetMailboxClient(mailbox_id);

						ClientUtils.BrowseMailboxes(e, mailbox_client, browse_settings.BrowseWindowSettings);

						// Returning here skips the cancel at the end, which is the only path that
						// leaves the browse uncancelled.
						return;
					}
			}
		}
		catch (Exception ex)
		{
			e.Context.Logger.LogWarning(ex, ex.ToString());
			e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
		}

		// Reached for any other setting id, after a failed browse that threw, and after logging an
		// exception.
		e.Cancel = true;
    }
}
