using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Common;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using Microsoft.Graph;
using IContext = PriraTor.Connectors.Sdk.Client.IContext;
using Attachment = Microsoft.Graph.Attachment;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Client.Actions
{
	/// <summary>
	/// Provider class for 'Move emails' action
	/// </summary>
	internal class EmailRedirector : IJobImportDocuments, IRoutingImportDocuments
    {
		#region IJobImportDocuments implementation

		/// <summary>
		/// Mailbox setting ID
		/// </summary>
		const string MAILBOX = "Mailbox";

		/// <summary>
		/// Source folder from which to search for emails setting ID
		/// </summary>
		const string SOURCE_MAILBOX_FOLDER = "SourceMailboxFolder";

		/// <summary>
		/// Move to mailbox folder setting ID
		/// </summary>
		const string MOVE_TO_MAILBOX_FOLDER = "MoveToMailboxFolder";

		/// <summary>
		/// Search filter expression setting ID
		/// </summary>
		const string FILTER_EXPRESSION = "FilterExpression";

		/// <summary>
		/// Email search mode settings ID, for example (All emails, Emails without Attachments, Emails with Attachments)
		/// </summary>
		const string REDIRECT_MODE = "RedirectMode";

		/// <summary>
		/// Attachment file name filter setting ID, for example '*.jpg' for JPEGs
		/// </summary>
		const string INCLUDE_ATTACHMENTS_FILTER = "IncludeAttachmentsFilter";

		/// <summary>
		/// Attachment file name filter setting ID, for example '*.txt' for text files
		/// </summary>
		const string EXCLUDE_ATTACHMENTS_FILTER = "ExcludeAttachmentsFilter";

		/// <summary>
		/// Redirect count setting ID
		/// </summary>
		const string REDIRECT_COUNT_LIMIT = "RedirectCountLimit";

		/// <summary>
		/// Redirect all email setting value
		/// </summary>
		private const string ALL_EMAILS = "All emails";

		/// <summary>
		/// Email redirect mode setting value
		/// </summary>
		private const string EMAILS_WITH_ATTACHMENTS = "Emails with attachments";

		/// <summary>
		/// Email redirect mode setting value
		/// </summary>
		private const string EMAILS_WITHOUT_ATTACHMENTS = "Emails without Attachments";

		/// <summary>
		/// Holds the parent API client object
		/// </summary>
		private readonly Connector _connector;

		/// <summary>
		/// List of modes shown in drop down list in the UI
		/// </summary>
		private readonly string[] REDIRECT_MODES = { ALL_EMAILS, EMAILS_WITH_ATTACHMENTS, EMAILS_WITHOUT_ATTACHMENTS };

		/// <summary>
		/// Maps setting values to <see cref="EmailRedirectModes"/> values
		/// </summary>
		private readonly Dictionary<string, EmailRedirectModes> _redirectModeMap = new Dictionary<string, EmailRedirectModes>
		{
			{ALL_EMAILS, EmailRedirectModes.AllEmails},
			{EMAILS_WITH_ATTACHMENTS, EmailRedirectModes.EmailsWithAttachments},
			{EMAILS_WITHOUT_ATTACHMENTS, EmailRedirectModes.EmailsWithoutAttachments}		
		};

		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="connector">Parent API client object</param>
		public EmailRedirector(Connector connector)
        {
	        _connector = connector;
        }

		/// <summary>
		/// Called to create setting definitions (configuration UI)
		/// </summary>
		/// <param name="context">Current action context</param>
		/// <param name="import_documents_settings">Child setting item which is a holder of import action specific settings</param>
		/// <returns>true if successful, otherwise false</returns>
		public bool SettingDefinitions(IContext context, ISettings import_documents_settings)
		{
			// The handler is attached each time definitions are created. It serves the two folder
			// browse settings.
			import_documents_settings.SettingBrowsing += OnBrowseSetting;

			import_documents_settings.AddTextSetting(
				setting_id: MAILBOX,
				display_name: MAILBOX,
				description: 
					"The user id or user principal name (e.g. invoices@company.example) of the mailbox " +
					"to search for emails to redirect. Or leave blank for the authenticated user's mailbox (not available when using application permissions)");

			import_documents_settings.AddBrowseSetting(
				setting_id: SOURCE_MAILBOX_FOLDER,
				display_name: "Source folder",
				description: "Select the mailbox folder to search for emails to redirect");

			import_documents_settings.AddBrowseSetting(
				setting_id: MOVE_TO_MAILBOX_FOLDER,
				display_name: "Move to folder",
				description: "Redirect matched emails to this mailbox folder");

			// The options shown in the list must stay in step with the keys of _redirectModeMap,
			// because LoadSettings looks up the chosen text there.
			import_documents_settings.AddListSetting(
				setting_id: REDIRECT_MODE,
				display_name: "Redirect Mode",
				description: "Redirect emails using this mode",
				options: REDIRECT_MODES,
				default_value: EMAILS_WITHOUT_ATTACHMENTS);

			// Add settings related to search and filter
			import_documents_settings.AddTextSetting(
				setting_id: FILTER_EXPRESSION,
				display_name: "Filter Expression",
				description: "Also filter emails in the mailbox folder using this custom expression. For example, '{from} contains {o365mc@microsoft.com}'",
				default_value: string.Empty);

			import_documents_settings.AddTextSetting(
				setting_id: INCLUDE_ATTACHMENTS_FILTER,
				display_name: "Include attachments filter",
				description:
				"Only redirect emails that have one or more attachments matching this filter. For example, '*.pdf;*.tif' for PDF and TIF files",
				default_value: "*.*");

			import_documents_settings.AddTextSetting(
				setting_id: EXCLUDE_ATTACHMENTS_FILTER,
				display_name: "Exclude attachments filter",
				description: "Skip emails that have one or more attachments matching this filter. For example, '*.txt' for TXT files",
				default_value: string.Empty);

			// The count limit is stored as text. NumericOnly validation limits it to digits, and
			// LoadSettings reads it back as an integer.
			import_documents_settings.AddTextSetting(
				setting_id: REDIRECT_COUNT_LIMIT,
				display_name: "Redirect count limit",
				description: "Stop searching after this many emails have been redirected, default is 0 for unlimited",
				validations: ConnectorTextBoxValidations.NumericOnly,
				default_value: "0");

			return true;
		}

		/// <summary>
		/// Handle the settings browsing event
		/// </summary>
		/// <param name="sender">Event source object</param>
		/// <param name="e">Event arguments</param>
		private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
		{
			try
			{
				// If no client can be created, the browse is cancelled with no window shown.
				if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out OutlookClient client))
				{
					e.Cancel = true;
					return;
				}

				var current_setting_id = e.CurrentSetting.Id;

				if (current_setting_id == SOURCE_MAILBOX_FOLDER ||
				    current_setting_id == MOVE_TO_MAILBOX_FOLDER)
				{
					// The folder list comes from the mailbox currently entered in the action
					// settings. An empty value means the authenticated user's mailbox, as
					// described for that setting.
					var mailbox_upn_or_id = e.ActionSettings[MAILBOX].Value;

					var browse_window_settings = new BrowseWindowSettings{DisplayType = DisplayTypes.List, SortType = SortTypes.ByName};

					OutlookMailboxClient mailbox_client = client.GetMailboxClient(mailbox_upn_or_id);

					ClientUtils.BrowseMailboxes(e, mailbox_client, browse_window_settings);
					// Returning here is the only path that leaves e.Cancel unset.
					return;
				}
			}
			catch (Exception ex)
			{
				e.Context.Logger.LogWarning(ex, "Browse setting failed. Ex={Exception}", ex.ToString());
				e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
			}

			// Reached for any setting other than the two folder settings, and after a failure, so
			// those browses are cancelled.
			e.Cancel = true;
		}

		/// <summary>
		/// Extract settings from settings
		/// </summary>
		/// <param name="context">The current action context</param>
		/// <param name="import_documents_settings">The import documents (action) setting item</param>
		/// <returns>A <see cref="EmailRedirectorOptions"/> object initialised from the settings</returns>
		/// <exception cref="Exception">This exception is thrown if any setting is invalid or missing</exception>
		private EmailRedirectorOptions LoadSettings(IContext context, ISettings import_documents_settings)
		{
			var serialised_source_folder_id = import_documents_settings[SOURCE_MAILBOX_FOLDER].Value;

			// Both folders are checked before the filter expression is parsed, so a missing folder
			// is reported first.
			if (string.IsNullOrEmpty(serialised_source_folder_id))
				throw new Exception("Source mailbox folder has not been specified");

			var serialised_move_to_folder_id = import_documents_settings[MOVE_TO_MAILBOX_FOLDER].Value;

			if (string.IsNullOrEmpty(serialised_move_to_folder_id))
				throw new Exception("Move to mailbox folder has not been specified");

			// Construct expression from string, example "Subject Contains 123" or "Subject contains 'Cars and Trucks'" or "Created date after 25/02/2021"
			var filter_expression = SearchParsing.ParseSearchExpression(import_documents_settings[FILTER_EXPRESSION].Value);

			// When the include filter is empty, AnyAttachmentFilter is used in its place, and when
			// the exclude filter is empty, NoneAttachmentFilter is used. A null value or a string
			// of only ';' characters counts as empty. The default include value "*.*" still goes
			// through name pattern matching.
			var include_attachments_filter_string = import_documents_settings[INCLUDE_ATTACHMENTS_FILTER].Value;
			var exclude_attachments_filter_string = import_documents_settings[EXCLUDE_ATTACHMENTS_FILTER].Value;

			// Get the file extension patterns that will redirect a file
			var include_attachments_pattern = include_attachments_filter_string?.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();

			// Get the file extension patterns that will be skipped
			var exclude_attachments_pattern = exclude_attachments_filter_string?.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();

			var serializer = new MailFolderIdentitySettingSerialiser();

			var settings = new EmailRedirectorOptions
			{
				Mailbox = import_documents_settings[MAILBOX].Value,		// Allow empty mailbox to mean authenticated user's mailbox
				SourceFolderId = serializer.Deserialise(context.ReplacePlaceholders(serialised_source_folder_id)).Id,
				MoveToFolderId = serializer.Deserialise(context.ReplacePlaceholders(serialised_move_to_folder_id)).Id,
				FilterExpression = filter_expression,
				Mode = _redirectModeMap[import_documents_settings[REDIRECT_MODE].Value],
				IncludeAttachmentFilter = include_attachments_pattern.Any() ? new AttachmentNamePatternFilter(include_attachments_pattern) : new AnyAttachmentFilter(),
				ExcludeAttachmentFilter = exclude_attachments_pattern.Any() ? new AttachmentNamePatternFilter(exclude_attachments_pattern) : new NoneAttachmentFilter(),
				CountLimit = import_documents_settings[REDIRECT_COUNT_LIMIT].ValueAsInt32(0)
			};

			return settings;
		}

		/// <summary>
		/// Called to redirect documents during a job
		/// </summary>
		/// <param name="context">Current action context</param>
		/// <param name="connection_settings">Source connection settings</param>
		/// <param name="import_documents_settings">This setting item's own settings (configuration values from UI)</param>
		/// <param name="files_to_import">Unused, will be null</param>
		/// <param name="files_to_delete">Unused, will be null</param>
		/// <param name="target_folder">The path of the folder to import emails to</param>
		/// <param name="cancellation_token">Support cancelling the async operation</param>
		/// <returns>Result.Accepted if successful, otherwise an error result</returns>
		public async Task<ImportedDocumentsResult> ImportDocumentsAsync(
			IContext context,
			ISettings connection_settings,
			ISettings import_documents_settings,
			IEnumerable<string> files_to_import,
			IEnumerable<string> files_to_delete,
			string target_folder,
			CancellationToken cancellation_token = default)
		{
			try
			{
				var options = LoadSettings(context, import_documents_settings);

				// Moving into the source folder would leave each email still matching the next
				// page query. The skip offset only grows for skipped emails, so the same emails
				// would keep coming back.
				if (options.SourceFolderId.Equals(options.MoveToFolderId))
					return ImportedDocumentsResult.Error("Cannot redirect emails to same mailbox folder");

				var (provider_result, client, error_message) = _connector.CreateClient(context, connection_settings);

				if (provider_result != ActionProviderResult.Ok)
					return new ImportedDocumentsResult { Result = provider_result, ErrorMessage = error_message };

				var mailbox_client = client.GetMailboxClient(options.Mailbox);

				var action_result = await RedirectEmails(context.Logger, mailbox_client, options, cancellation_token).ConfigureAwait(false);

				// Any other action result becomes the generic failure below.
				switch (action_result)
				{
					case ActionResult.Accepted: return ImportedDocumentsResult.Accept();
					case ActionResult.Cancelled: return ImportedDocumentsResult.Cancel();
					case ActionResult.Unauthorised: return ImportedDocumentsResult.Unauthorised();
				}

				return ImportedDocumentsResult.Error("Redirect emails failed");
			}
			catch (OperationCanceledException)
			{
				return ImportedDocumentsResult.Cancel();
			}
			catch (Exception ex)
			{
				// The full exception goes to the log, while the user sees only the message text.
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage("ImportDocumentsAsync Ex: " + ex.Message);
				return ImportedDocumentsResult.Error(ex.Message);
			}
		}

		/// <summary>
		/// Converts an <see cref="EmailRedirectorOptions"/> object into a <see cref="MessageFilterOptions"/> object to be consumed by the redirect method
		/// </summary>
		/// <param name="options">UI options values</param>
		/// <returns>A <see cref="MessageFilterOptions"/> instance</returns>
		/// <exception cref="System.ArgumentException">Thrown if the redirect mode is not supported</exception>
		private static MessageFilterOptions GetMessageFilterFromOptions(EmailRedirectorOptions options)
		{
			return new MessageFilterOptions
			{
				FilterExpression = options.FilterExpression,
				SearchResultFilter = options.Mode switch
				{
					EmailRedirectModes.AllEmails => EmailSearchFilter.All,
					EmailRedirectModes.EmailsWithAttachments => EmailSearchFilter.WithAttachmentsOnly,
					EmailRedirectModes.EmailsWithoutAttachments => EmailSearchFilter.WithoutAttachmentsOnly,
					_ => throw new ArgumentException($"Redirect mode '{options.Mode}' is not supported")
				}
			};
		}

		/// <summary>
		/// Search source mailbox folder and move emails meeting criteria to destination folder
		/// </summary>
		/// <param name="logger">Current actions logger</param>
		/// <param name="client">Client for the mailbox to search</param>
		/// <param name="options">Process behaviour options</param>
		/// <param name="cancellation_token">Support cancelling the async operation</param>
		/// <returns>ActionResult.Accepted if successful, otherwise an error result</returns>
		private static async Task<ActionResult> RedirectEmails(ILogger logger, OutlookMailboxClient client, EmailRedirectorOptions options, CancellationToken cancellation_token)
		{
			// The mode is also sent to the server search, and CanRedirectEmail checks it again on
			// each returned message.
			var message_filter_options = GetMessageFilterFromOptions(options);

			// The first page always starts at offset 0.
			var page_collection_result = client.GetMessagesAsync(options.SourceFolderId, message_filter_options, pagination_skip_count: 0, cancellation_token);

			// A cancelled result is not returned here. Execution carries on to the paging call,
			// which receives the same cancellation token.
			if (!page_collection_result.Success && !page_collection_result.Cancelled)
				return page_collection_result.ToActionResult();

			var page_collection = page_collection_result.Value;

			var more_items = await page_collection.GetFirstPageAsync(cancellation_token).ConfigureAwait(false);

			if (more_items)
			{
				// TotalCount is read once from the first query and used only in log messages.
				// Later pages are fresh queries, so the logged "of N" figure can differ from what
				// is actually processed.
				var candidate_message_count = page_collection.TotalCount;
				var redirected_message_count = 0;
				var skipped_messages_count = 0;
				var mailbox_message_number = 0; // Useful for tracking in logs

				while (more_items)
				{
					var page_item_count = page_collection.Items.Count;

					logger.LogInformation("Current page message count = {MessageCount}", page_item_count);

					foreach (var message in page_collection.Items)
					{
						// The running number counts every item seen across all pages, including
						// null and skipped ones, so log lines can be matched to positions.
						mailbox_message_number++;

						if (message == null)
						{
							logger.LogWarning("Retrieve email {MessageNumber} of {MessageCount} failed", mailbox_message_number, candidate_message_count);
							skipped_messages_count++;
							continue;
						}

						if (!CanRedirectEmail(logger, message, options))
						{
							logger.LogInformation("Skipped email {MessageNumber} of {MessageCount} messages", mailbox_message_number, candidate_message_count);
							skipped_messages_count++;
							continue;
						}

						logger.LogInformation("Redirecting email {MessageNumber} of {MessageCount} messages", mailbox_message_number, candidate_message_count);

						var result = await client.MoveMessageAsync(message.Id, options.MoveToFolderId, cancellation_token).ConfigureAwait(false);

						// The first failed move aborts the whole run. Emails already moved stay in
						// the destination folder.
						if (!result.Success)
						{
							logger.LogWarning("Redirect email failed. MessageId={Id} Error={Error}", message.Id, result.ErrorMessage);
							return result.ToActionResult();
						}

						redirected_message_count++;

						// A limit of 0 or less means unlimited. With a limit of 5, the action
						// returns Accepted right after the fifth successful move, even if the
						// current page has more emails.
						if (options.CountLimit > 0 && redirected_message_count >= options.CountLimit)
						{
							logger.LogInformation("Reached redirect limit of {Limit} emails, exiting loop", options.CountLimit);
							return ActionResult.Accepted;
						}
					}

					// Get next page of filtered emails to redirect.
					// Note: It is valid to request successive pages and receive the same emails again, since they may still meet the source folder filter, search expression and/or attachment name filtering criteria.
					page_collection_result = client.GetMessagesAsync(options.SourceFolderId, message_filter_options, pagination_skip_count: skipped_messages_count, cancellation_token);

					if (!page_collection_result.Success && !page_collection_result.Cancelled)
						return page_collection_result.ToActionResult();

					// Each page is a new query, not a continuation token. The loop ends when a
					// query returns no first page.
					page_collection = page_collection_result.Value;
					more_items = await page_collection.GetFirstPageAsync(cancellation_token).ConfigureAwait(false);
				}
			}

			return ActionResult.Accepted;
		}

		/// <summary>
		/// Determine if an email meets the redirect mode and attachment filter criteria
		/// </summary>
		/// <param name="logger">Current action logger</param>
		/// <param name="email">An email</param>
		/// <param name="options">The redirect options to use as criteria</param>
		/// <returns>true if email should be redirected, otherwise false</returns>
		private static bool CanRedirectEmail(ILogger logger, Message email, EmailRedirectorOptions options)
		{
			try
			{
				switch (options.Mode)
				{
					case EmailRedirectModes.AllEmails:
						// The attachment filters are not consulted in this mode.
						return true;

					case EmailRedirectModes.EmailsWithoutAttachments:
						// A null HasAttachments value is treated as unknown, and the email is
						// skipped rather than moved.
						if (email.HasAttachments.HasValue && email.HasAttachments.Value == false)
							return true;

						logger.LogDebug("Should skip email, it has one or more attachments");
						return false;

					case EmailRedirectModes.EmailsWithAttachments:
						// Redirect files that match attachment name filter
						var attachments = email.Attachments.Where(x => x.IsInline == false).ToArray();

						var redirected_attachments = new List<string>();
						var skipped_attachments = new List<string>();

						foreach (var attachment in attachments)
						{
							// Attachments without a name are left out of both the include and
							// exclude checks.
							if (string.IsNullOrEmpty(attachment.Name))
							{
								logger.LogWarning("Get attachment " + attachment.Id + " filename failed");
								continue;
							}

							// The exclude check runs first. An attachment that matches both
							// filters counts only as excluded.
							if (options.ExcludeAttachmentFilter.IsMatch(attachment))
							{
								skipped_attachments.Add(attachment.Name);
								continue;
							}

							if (options.IncludeAttachmentFilter.IsMatch(attachment))
								redirected_attachments.Add(attachment.Name);
						}

						// Any excluded attachment vetoes the whole email, even when other
						// attachments matched the include filter.
						if (skipped_attachments.Any())
						{
							logger.LogDebug("Should skip email, one or more attachments matched exclude filter. Attachments=[{Names}]", string.Join("; ", skipped_attachments));
							return false;
						}

						// Without an exclude match, at least one named, non-inline attachment must
						// have matched the include filter.
						if (redirected_attachments.Any())
						{
							logger.LogDebug("Should redirect email, one or more attachments matched include filter. Attachments=[{Names}]", string.Join("; ", redirected_attachments));
							return true;
						}

						logger.LogDebug("Should skip email, no attachments matched the include/exclude filters");
						return false;
				}
			}
			catch (Exception ex)
			{
				logger.LogWarning(ex, ex.ToString());
			}

			// Reached when the mode is not handled above or when filtering threw. In both cases
			// the email is not redirected.
			return false;
		}

		#endregion
	}
}
