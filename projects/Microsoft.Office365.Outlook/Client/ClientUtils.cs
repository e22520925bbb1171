/*
 * Static helpers for the Outlook mailbox connector: one lets the user browse for a mail folder and
 * stores it as a serialised folder identity, and two turn mailbox messages into document and index
 * file paths through EmailImporter. The interactive download shows a selection window, fetches
 * each chosen message again by id, stops if one sits in Deleted Items, and processes the rest one
 * by one. The unattended download pages through the source folder with the configured filter,
 * processes messages that pass EmailImporter's criteria, and re-queries from the start with a skip
 * offset when processed messages move to another folder. Both report through one progress item and
 * return an ImportItems whose Result reflects success, cancellation or failure.
 */
using Microsoft.Extensions.Logging;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.UI.BrowseWindow;

using PriraTor.Connectors.Shared.Core.Environment;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Pagination;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Common;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Library;
using PriraTor.Connectors.Microsoft.Office365.Outlook.UI;
using PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.Common;
using PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.Presenters;

using Microsoft.Graph;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Threading;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Client
{
    /// <summary>
    /// Holds no state; every method takes the context, client and options it needs as parameters.
    /// </summary>
    public static class ClientUtils
    {
        /// <summary>
        /// Settings-event adapter for the folder browser: the current setting value goes into the
        /// ref overload and comes back as the new value only when that overload returns Ok; any
        /// other result sets Cancel.
        /// </summary>
        public static void BrowseMailboxes(SettingBrowsingEventArgs e, OutlookMailboxClient client, IBrowseWindowSettings? settings = null)
        {
            var folder_string = e.CurrentSetting.Value;

            // The value is passed by ref, so folder_string holds the serialised identity only
            // after an Ok result; on Cancel it still holds the original setting text.
            var result = BrowseMailboxes(e.Context, client, ref folder_string, settings);
            if (result == ActionResult.Ok)
            {
                e.NewValue = folder_string;
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Opens the folder browse window for the client's mailbox, then resolves the chosen Id
        /// into a MailFolderIdentity and serialises it into field_value. field_value is replaced
        /// only on the Ok path.
        /// </summary>
        public static ActionResult BrowseMailboxes(IContext context, OutlookMailboxClient client, ref string field_value, IBrowseWindowSettings? settings = null)
        {
            // Only the FOLDER browse type is offered, so the window is limited to folders.
            var window_mediator = new OutlookFolderWindowMediator(context, client, new[] { BrowseTypes.FOLDER });

            // A null or empty current value is passed to the window as null instead of an empty
            // string.
            var current_setting_folder = !string.IsNullOrEmpty(field_value) ? field_value : null;
            var window_result = DialogUtil.ShowFolderBrowseWindow(context, window_mediator, current_setting_folder, settings);
            // A null window result returns Cancel and leaves field_value exactly as the caller
            // passed it.
            if (window_result is null)
            {
                return ActionResult.Cancel;
            }
         
            // The builder uses the client to turn the selected folder Id into an identity object,
            // and the serialiser turns that into the string stored in the setting.
            var builder = new MailFolderIdentityBuilder(client);
            var folder_identity = builder.Build(window_result.Id);
            var serialiser = new MailFolderIdentitySettingSerialiser();

            field_value = serialiser.Serialise(folder_identity);

            return ActionResult.Ok;
        }

        /// <summary>
        /// Interactive download: the user picks messages in a window, each is re-fetched by id and
        /// passed to EmailImporter, and the collected document and index paths are returned. Any
        /// processing failure, a deleted message or cancellation returns early without paths.
        /// </summary>
        internal static async Task<ImportItems> SelectAndDownloadEmailsAsync(
            IContext context,
            OutlookMailboxClient client,
            EmailDownloadOptions download_options,
            SelectEmailsSettings form_settings,
            string save_to_folder,
            CancellationToken cancellation_token = default)
        {
            try
            {
                // The presenter shares the client, options and form settings with the window; the
                // picked messages come back through the out parameter.
                var select_result = DialogUtil.ShowSelectEmailsWindow(
                    new SelectEmailsWindowPresenter(context.Logger, client, download_options, form_settings),
                    context,
                    form_settings.FormPosition,
                    out var messages);

                var output_file_paths = new List<string>();
                var index_file_paths = new List<string>();

                // The window result is compared with true, so false and null both return Error
                // before any download starts.
                if (select_result != true)
                {
                    return new ImportItems
                    {
                        Result = ActionResult.Error
                    };
                }

                // Download email per selected message as tempfiles
                using var progress = context.ProgressItems.CreateItem("Downloading Email(s) ... Please Wait", "", messages.Count);
                // An empty selection is reported in the log and on the progress item and returns
                // Error, not Ok.
                if (messages is null || !messages.Any())
                {
                    context.Logger.LogInformation("No emails items specified for download");
                    progress.Complete("No emails items specified for download");
                    return new ImportItems
                    {
                        Result = ActionResult.Error
                    };
                }

                // The source folder is looked up first. A failure stops the run with the mapped
                // result, and the progress message is written only when the failure was not a
                // cancellation.
                var get_mailbox_folder_result = await client.GetMailboxFolderAsync(
                    download_options.SourceFolderId,
                    cancellation_token: cancellation_token
                ).ConfigureAwait(false);

                if (!get_mailbox_folder_result.Success)
                {
                    if (!get_mailbox_folder_result.Cancelled)
                    {
                        progress.Complete("Unable to select mailbox and subfolder - " + get_mailbox_folder_result.ErrorMessage);
                    }
                    return new ImportItems
                    {
                        Result = get_mailbox_folder_result.ToActionResult()
                    };
                }

                var message_count = messages.Count;
                if (message_count > 0)
                {
                    // Deleted Items is fetched by the Graph well-known folder name so that its Id
                    // can be compared with each message's parent folder.
                    var get_deleted_items_folder_result = await client.GetMailboxFolderAsync(
                        "deleteditems",
                        cancellation_token: cancellation_token
                    ).ConfigureAwait(false);

                    if (!get_deleted_items_folder_result.Success)
                    {
                        if (!get_deleted_items_folder_result.Cancelled)
                        {
                            progress.Complete("Get deleted items folder failed - " + get_deleted_items_folder_result.ErrorMessage);
                        }
                        return new ImportItems
                        {
                            Result = get_deleted_items_folder_result.ToActionResult()
                        };
                    }

                    // Only this folder's Id is used later, by IsEmailDeleted.
                    var deleted_items_folder = get_deleted_items_folder_result.Value;

                    // Process email per message id
                    var total_bytes_downloaded = 0;

                    // The importer gets a delegate that forwards strings to
                    // context.ReplacePlaceholders, so it can resolve placeholders without holding
                    // the context.
                    var email_importer = new EmailImporter(context.Logger, client, download_options, value => context.ReplacePlaceholders(value));
                    var message_index = 0;
                    // message_index advances at the bottom for every outcome that does not return,
                    // so a failed fetch or a null message moves on to the next selection.
                    while (message_index < message_count)
                    {
                        var email = messages[message_index];

                        // Each selected message is fetched again by its id. On success the fetched
                        // value replaces the selection entry, so the deleted check and processing
                        // use the server's copy.
                        var get_message_result = await client.GetMessageAsync(
                            id: email.Id,
                            cancellation_token: cancellation_token).ConfigureAwait(false);

                        // A fetch failure that is not a cancellation is only logged; no progress
                        // update is made for that message and the loop moves on.
                        if (!get_message_result.Success)
                        {
                            // Canceled?
                            if (get_message_result.Cancelled)
                            {
                                // Cancellation ends the run and reports Cancel.
                                return new ImportItems
                                {
                                    Result = ActionResult.Cancel
                                };
                            }
                            else
                            {
                                // Log and continue
                                context.Logger.LogWarning(get_message_result.ErrorMessage);
                            }
                        }
                        else
                        {
                            // A successful fetch can still carry a null value, which is handled
                            // below as a failed retrieval.
                            email = get_message_result.Value;
                            // A null message is counted in progress and logged, and the loop
                            // continues with the next message.
                            if (email is null)
                            {
                                var message = $"Retrieve email {message_index + 1} of {message_count} failed";
                                progress.Update(message, message_index + 1);

                                context.Logger.LogWarning(message);
                            }
                            else
                            {
                                // One selected message found in Deleted Items ends the whole run
                                // with Error, and paths gathered from earlier messages are not
                                // returned.
                                if(IsEmailDeleted(email, deleted_items_folder))
                                {
                                    context.Logger.LogWarning("Email with uid " + email.Id + " is deleted");
                                    return new ImportItems
                                    {
                                        Result = ActionResult.Error
                                    };
                                }

                                // Only the body string length is added here; unlike the unattended
                                // download, attachment sizes are not counted.
                                total_bytes_downloaded += email.Body.Content.Length;

                                var message = $"Downloading email {message_index + 1} of {message_count}";
                                context.Logger.LogInformation(message);
                                progress.StatusMessage = message;

                                // Structured logging template; a missing sender logs as null
                                // instead of throwing.
                                context.Logger.LogInformation("Email details: Subject={Subject} From={FromAddress} Id={EmailId}", email.Subject, email.From?.EmailAddress?.Address, email.Id);

                                // Process email and attachments (as required)
                                var process_email_result = await email_importer.ProcessEmailAsync(
                                    email,
                                    save_to_folder,
                                    cancellation_token).ConfigureAwait(false);

                                // Paths from each message are appended in selection order, and
                                // null path lists count as empty.
                                if (process_email_result.Success)
                                {
                                    output_file_paths.AddRange(process_email_result.Value.DocumentPaths ?? new List<string>());
                                    index_file_paths.AddRange(process_email_result.Value.IndexPaths ?? new List<string>());

                                    message = $"Retrieved email {message_index + 1} of {message_count}";
                                    progress.Update(message, message_index + 1);
                                }
                                else
                                {
                                    // Any processing failure ends the run. A cancellation skips
                                    // the failure message, and ToActionResult turns the result
                                    // into the returned ActionResult.
                                    if (!process_email_result.Cancelled)
                                    {
                                        context.Logger.LogInformation("Download emails failed: " + process_email_result.ErrorMessage);
                                        progress.Complete("Download emails failed");
                                    }
                                    return new ImportItems
                                    {
                                        Result = process_email_result.ToActionResult()
                                    };
                                }
                            }
                        }

                        message_index++;
                    }

                    // ByteFormats.Auto lets the formatter choose the unit for the running total.
                    context.Logger.LogInformation("Total bytes downloaded = " + ByteFormatter.FormatValue(total_bytes_downloaded, ByteFormats.Auto));
                    context.Logger.LogInformation($"Downloaded {message_count} emails");

                    // The completion text uses the number selected, not the number actually
                    // processed, because skipped messages are not subtracted.
                    progress.Complete($"Download of {message_count} emails complete");
                }
                else
                {
                    context.Logger.LogInformation("No emails to download");
                    progress.Complete("No emails to download");
                }
                // The Ok result carries every document and index path collected across the loop.
                return new ImportItems
                {
                    Result = ActionResult.Ok,
                    Documents = output_file_paths.ToArray(),
                    Indexes = index_file_paths.ToArray()
                };
            }
            catch (OperationCanceledException)
            {
                // Cancellation exceptions from any awaited call are reported as Cancel rather than
                // Error.
                return new ImportItems
                {
                    Result = ActionResult.Cancel
                };
            }
            catch (Exception ex)
            {
                // Any other exception is logged with its stack trace, shown to the user with the
                // method name as prefix, and returned as Error.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("SelectAndDownloadEmailsAsync Ex: " + ex.Message);
                return new ImportItems
                {
                    Result = ActionResult.Error
                };
            }
        }

        /// <summary>
        /// Compares only the direct parent folder id, so a message inside a subfolder of Deleted
        /// Items does not count as deleted.
        /// </summary>
        private static bool IsEmailDeleted(Message message, MailFolder deleted_items_folder)
        {
            return message.ParentFolderId == deleted_items_folder.Id;
        }

        /// <summary>
        /// Unattended download: pages through the filtered messages of the source folder, processes
        /// those that pass the importer's criteria, and stops at the optional download count limit.
        /// Unauthorized service errors return ReAuthenticate.
        /// </summary>
        internal static async Task<ImportItems> DownloadAvailableEmailsAsync(
            IContext context,
            OutlookMailboxClient client,
            EmailDownloadOptions download_options,
            string save_to_folder,
            CancellationToken cancellation_token = default)
        {
            try
            {
                var output_file_paths = new List<string>();
                var index_file_paths = new List<string>();

                // Download email per selected message as temp files
                using (var progress = context.ProgressItems.CreateItem("Downloading Email(s) ... Please Wait", "Checking for unread emails", 1))
                {
                    // The source folder is looked up first; apart from the failure check, its
                    // TotalItemCount is used only for the log line below.
                    var unread_items_folder_result = await client.GetMailboxFolderAsync(
                        download_options.SourceFolderId,
                        cancellation_token: cancellation_token).ConfigureAwait(false);

                    if (!unread_items_folder_result.Success)
                    {
                        if (!unread_items_folder_result.Cancelled)
                        {
                            context.Logger.LogInformation("Unable to select mailbox and subfolder: " + unread_items_folder_result.ErrorMessage);
                            progress.Complete("Unable to select mailbox and subfolder: " + unread_items_folder_result.ErrorMessage);
                        }

                        return new ImportItems
                        {
                            Result = unread_items_folder_result.ToActionResult()
                        };
                    }

                    // The first query starts at skip 0. GetMessages throws on any failure other
                    // than cancellation, so a non-Ok result here comes from a cancelled query.
                    var (get_messages_result, page_collection) = GetMessages(
                        client,
                        download_options,
                        0,
                        cancellation_token);

                    if (get_messages_result != ActionResult.Ok)
                    {
                        return new ImportItems
                        {
                            Result = get_messages_result
                        };
                    }

                    // A null TotalItemCount is logged as 0.
                    var mailbox_message_count = unread_items_folder_result.Value.TotalItemCount.GetValueOrDefault();
                    context.Logger.LogInformation($"Found {mailbox_message_count} total messages in mailbox");
                    // GetFirstPageAsync reports whether the filtered query returned any messages;
                    // false goes straight to the "No emails" branch.
                    var collection_has_messages = await page_collection.GetFirstPageAsync(
                        cancellation_token: cancellation_token
                        ).ConfigureAwait(false);
                        
                    if (collection_has_messages)
                    {
                        // The collection's TotalCount is the filtered candidate count. It replaces
                        // the progress maximum of 1 set at creation and is the denominator in
                        // every progress message.
                        var candidate_message_count = page_collection.TotalCount;
                        progress.StatusMax = candidate_message_count;

                        var email_importer = new EmailImporter(context.Logger, client, download_options, value => context.ReplacePlaceholders(value));

                        var downloaded_message_count = 0;
                        var total_bytes_downloaded = 0;
                        var mailbox_message_number = 0;
                        var skipped_messages_count = 0;

                        // Process messages per page
                        while (collection_has_messages)
                        {
                            // Items on the current page; this may be cut down below when the
                            // download limit is reached.
                            var message_count = page_collection.Items.Count;
                            context.Logger.LogInformation($"Current page message count = {message_count}");

                            // Limit total download count, if required
                            if (download_options.MessageFilterOptions.DownloadCountLimit > 0 &&
                                (downloaded_message_count + message_count) >= download_options.MessageFilterOptions.DownloadCountLimit)
                            {
                                // The page is cut to the slots still free. Example: limit 10, 7
                                // downloaded, page of 5 gives 7+5 >= 10, so only 3 items are
                                // visited and no further page is read. Skipped items in those 3
                                // still use up slots.
                                context.Logger.LogInformation($"Restricting download to {download_options.MessageFilterOptions.DownloadCountLimit} emails");
                                message_count = download_options.MessageFilterOptions.DownloadCountLimit - downloaded_message_count;
                                collection_has_messages = false;
                            }

                            // Process email per message id
                            var message_index = 0;
                            // Walks the current page, possibly shortened, in order.
                            while (message_index < message_count)
                            {
                                // Counts every item visited across pages and re-queries, so
                                // progress positions keep rising when the collection is
                                // re-fetched.
                                mailbox_message_number++;

                                var email = page_collection.Items[message_index];
                                // A null item is reported and counted in progress. It is not
                                // downloaded, stays in the source folder and so counts as skipped.
                                if(email is null)
                                {
                                    // The position is counted in progress even though nothing is
                                    // downloaded for it.
                                    var message = $"Retrieve email {mailbox_message_number} of {candidate_message_count} failed";
                                    progress.Update(message, mailbox_message_number);

                                    context.Logger.LogWarning(message);
                                    skipped_messages_count++;
                                }
                                else
                                {
                                    // Verify message passes search criteria
                                    if (await email_importer.CanProcessEmail(email).ConfigureAwait(false))
                                    {
                                        // Only messages that CanProcessEmail accepts reach
                                        // processing; the rest go to the skipped branch.
                                        var message = $"Downloading email {mailbox_message_number} of {candidate_message_count} messages";
                                        context.Logger.LogInformation(message);

                                        context.Logger.LogInformation("Email details: Subject={Subject} From={FromAddress} Id={EmailId}", email.Subject, email.From?.EmailAddress?.Address, email.Id);

                                        // Process email and attachments (as required)
                                        var process_email_result = await email_importer.ProcessEmailAsync(
                                            email,
                                            save_to_folder,
                                            cancellation_token).ConfigureAwait(false);

                                        if (process_email_result.Success)
                                        {
                                            // Adds the body length plus the sum of attachment
                                            // sizes; when Attachments is null the attachment part
                                            // counts as 0.
                                            total_bytes_downloaded += email.Body.Content.Length + (email.Attachments?.Select(x => x.Size).Sum() ?? 0);

                                            output_file_paths.AddRange(process_email_result.Value.DocumentPaths ?? new List<string>());
                                            index_file_paths.AddRange(process_email_result.Value.IndexPaths ?? new List<string>());

                                            // Update progress message and item count
                                            message = $"Retrieved email {mailbox_message_number} of {candidate_message_count} messages";
                                            progress.Update(message, mailbox_message_number);
                                            // Only successful downloads count toward
                                            // DownloadCountLimit; skipped and null items do not.
                                            downloaded_message_count++;
                                        }
                                        else
                                        {
                                            // A processing failure ends the run. A cancellation is
                                            // not written to progress, and paths already gathered
                                            // are not returned.
                                            if (!process_email_result.Cancelled)
                                            {
                                                context.Logger.LogInformation("Download emails failed: " + process_email_result.ErrorMessage);
                                                progress.Complete("Download emails failed");
                                            }

                                            return new ImportItems
                                            {
                                                Result = process_email_result.ToActionResult()
                                            };
                                        }
                                    }
                                    else // Message doesn't match search criteria
                                    {
                                        // Some extra processing is required if messages are not moved or deleted
                                        // as each message/page needs to be rechecked for matching criteria

                                        var message = $"Skipped email {mailbox_message_number} of {candidate_message_count} messages";
                                        // Skipped messages are logged and counted in progress like
                                        // downloads.
                                        context.Logger.LogInformation(message);
                                        progress.Update(message, mailbox_message_number);
                                        // This count becomes the skip offset of the next re-query,
                                        // because skipped messages stay at the front of the source
                                        // folder's results.
                                        skipped_messages_count++;
                                    }
                                }

                                message_index++;
                            }

                            // False here means the download limit was hit or the first page was
                            // empty, so no further page is read.
                            if (collection_has_messages)
                            {
                                // Pagination required?
                                if (download_options.SourceFolderId != download_options.MoveToFolderId)
                                {
                                    // Processed emails leave the source folder
                                    // Fetch the messages again, skipping only those that were skipped
                                    (get_messages_result, page_collection) = GetMessages(
                                        client,
                                        download_options,
                                        skipped_messages_count,
                                        cancellation_token);

                                    // A cancelled re-query ends the run with the mapped result;
                                    // other failures throw inside GetMessages.
                                    if (get_messages_result != ActionResult.Ok)
                                    {
                                        return new ImportItems
                                        {
                                            Result = get_messages_result
                                        };
                                    }

                                    // Update collection try flag
                                    collection_has_messages = await page_collection.GetFirstPageAsync(
                                        cancellation_token: cancellation_token
                                        ).ConfigureAwait(false);

                                    // Example: a page of 10 with 3 skipped and 7 processed is
                                    // re-queried with skip 3, so the remaining matches start on
                                    // the new first page. If that page is empty, the outer loop
                                    // ends.
                                    if (!collection_has_messages)
                                    {
                                        // No more messages after applying filter
                                        break;
                                    }
                                    else
                                    {
                                        // Starts the outer loop again on the new first page,
                                        // without calling GetNextPageAsync.
                                        continue;
                                    }
                                }

                                // When source and move-to folders are the same, processed messages
                                // stay in place, so ordinary paging moves on to the next page.
                                collection_has_messages = await page_collection.GetNextPageAsync(
                                    cancellation_token: cancellation_token
                                    ).ConfigureAwait(false);
                            }

                        }

                        context.Logger.LogInformation("Total bytes downloaded = " + ByteFormatter.FormatValue(total_bytes_downloaded, ByteFormats.Auto));
                        context.Logger.LogInformation($"Downloaded {downloaded_message_count} emails");

                        // The completion text uses the candidate count, while the log line above
                        // reports how many were actually downloaded.
                        progress.Complete($"Download of {candidate_message_count} emails complete");
                    }
                    else
                    {
                        context.Logger.LogInformation("No emails found for download");
                        progress.Complete("No emails to download");
                    }
                }

                return new ImportItems
                {
                    Result = ActionResult.Ok,
                    Documents = output_file_paths.ToArray(),
                    Indexes = index_file_paths.ToArray()
                };
            }
            catch (ServiceException serviceException) when (serviceException is { StatusCode: HttpStatusCode.Unauthorized })
            {
                // Only a ServiceException with status Unauthorized is mapped to ReAuthenticate so
                // the caller can sign in again. Other exceptions, including cancellation, fall
                // through to the generic catch.
                context.Logger.LogWarning(serviceException, serviceException.ToString());

                return new ImportItems
                {
                    Result = ActionResult.ReAuthenticate
                };
            }
            catch (Exception ex)
            {
                // The generic catch also gets exceptions thrown by GetMessages for failed queries,
                // so those end as Error with the user error message.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("DownloadAvailableEmailsAsync Ex: " + ex.Message);
                return new ImportItems
                {
                    Result = ActionResult.Error
                };
            }
        }

        /// <summary>
        /// Runs the filtered message query for the source folder from skip_count onward and returns
        /// the mapped result together with the page collection.
        /// </summary>
        private static (ActionResult get_messages_result, IApiCollection<Message> page_collection) GetMessages(
            OutlookMailboxClient client,
            EmailDownloadOptions download_options,
            int skip_count,
            CancellationToken cancellation_token
        )
        {
            // The call result is used directly without await; its Success, Cancelled and Value are
            // read right away.
            var get_messages_result = client.GetMessagesAsync(
                    download_options.SourceFolderId,
                    download_options.MessageFilterOptions,
                    skip_count,
                    cancellation_token);
            // Failures that are not cancellations become exceptions, so callers only see Ok or the
            // cancellation result here.
            if (!get_messages_result.Success && !get_messages_result.Cancelled)
            {
                throw new Exception("Get available emails list failed: " + get_messages_result.ErrorMessage);
            }

            // On cancellation the collection returned is whatever Value holds; callers check the
            // result first and return before using it.
            return (get_messages_result.ToActionResult(), get_messages_result.Value);
        }
    }
}
