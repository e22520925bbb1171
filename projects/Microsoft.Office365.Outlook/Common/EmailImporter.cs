/*
 * Works with Graph messages through the mailbox client, using the EmailDownloadOptions given at
 * construction, which are never changed. CanProcessEmail screens a message against the search
 * result filter. ProcessEmailAsync fetches the content of every attachment to keep before it
 * writes any file, then writes the .eml or the attachment files with their index files. Only once
 * all files are written does it move or delete the message. Client failures arrive as ClientResult
 * and are copied into ClientResult<ImportedEmail>, and thrown exceptions are caught and turned
 * into error results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Graph;
using MimeKit;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Data;
using LogLevel = PriraTor.Connectors.Sdk.Core.LogLevel;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Common
{
    /// <summary>
    /// Saves an email into the target folder (below it, in the options' filesystem subfolder) as its attachments to
    /// download or, when asked, as an .eml of its body and those attachments, each with an XML index file of its
    /// headers when asked; then moves the email to the move-to folder (marking it read when asked), or deletes it when
    /// there is none.
    /// </summary>
    internal class EmailImporter
    {
        /// <summary>
        /// The separators in this format are quoted, so they are written literally whatever the
        /// culture.
        /// </summary>
        private const string UTC_DATETIME_FORMAT = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'";
        /// <summary>
        /// Here "/" and ":" are unquoted, so they take the date and time separators of the culture
        /// the formatting runs under.
        /// </summary>
        private const string SYSTEM_DATETIME_FORMAT = "yyyy/MM/dd HH:mm:ss";

        private readonly ILogger _logger;
        private readonly OutlookMailboxClient _client;
        private readonly EmailDownloadOptions _options;
        /// <summary>
        /// Applied after the email and attachment placeholders have been replaced, so it only sees
        /// what those leave behind.
        /// </summary>
        private readonly Func<string, string> _replacePlaceholders;
        /// <summary>
        /// Wraps the logger for the SDK helpers used here: the filename cleaner, the XML writer and
        /// the HTML reader.
        /// </summary>
        private readonly ActionContext _logContext;

        public EmailImporter(ILogger logger, OutlookMailboxClient client, EmailDownloadOptions options, Func<string, string> replace_placeholders)
        {
            _logger = logger;
            _client = client;
            _options = options;
            _replacePlaceholders = replace_placeholders;
            _logContext = new ActionContext(logger);
        }

        /// <summary>
        /// Whether the email passes the search filter: with "attachments only" it must have an attachment to download,
        /// with "without attachments" none at all.
        /// </summary>
        public async Task<bool> CanProcessEmail(Message email)
        {
            // For "with attachments only" the attachments are fetched and filtered, so an email
            // whose attachments are all inline or fail the attachment filter is rejected. For
            // "without attachments", a HasAttachments of null is rejected as well.
            return _options.MessageFilterOptions.SearchResultFilter switch
            {
                EmailSearchFilter.WithAttachmentsOnly => (await AttachmentsAsync(email, CancellationToken.None).ConfigureAwait(false)).Any(),
                EmailSearchFilter.WithoutAttachmentsOnly => email.HasAttachments == false,
                _ => true
            };
        }

        /// <summary>
        /// The email's attachments to download: not inline, passing the attachment filter (read from the mailbox when
        /// the email came without them).
        /// </summary>
        private async Task<List<Attachment>> AttachmentsAsync(Message email, CancellationToken cancellation_token)
        {
            // A message listed without its attachments is read again in full, but only when Graph
            // says it has some; otherwise no call is made.
            var attachments = email.Attachments;
            if (attachments == null && email.HasAttachments == true)
            {
                var result = await _client.GetMessageAsync(email.Id, cancellation_token).ConfigureAwait(false);
                // A failed read throws. ProcessEmailAsync turns this into an error result, but
                // CanProcessEmail does not catch it.
                attachments = result.Success ? result.Value.Attachments : throw new Exception(result.ErrorMessage);
            }
            // An IsInline of null counts as not inline, so such an attachment is kept when it
            // passes the filter.
            return (attachments ?? new List<Attachment>()).Where(x => x.IsInline != true && _options.AttachmentFilter.IsMatch(x)).ToList();
        }

        /// <summary>
        /// Returns Success with the paths written, Cancelled when the token was cancelled, or the
        /// client's flags and message. Nothing is written and the email stays in place when an
        /// attachment can't be fetched.
        /// </summary>
        public async Task<ClientResult<ImportedEmail>> ProcessEmailAsync(Message email, string save_to_folder, CancellationToken cancellation_token)
        {
            try
            {
                // The subfolder is kept with "\" separators and converted to the platform's
                // separator, so "Year\Month" becomes two nested folders on every platform.
                var folder = string.IsNullOrEmpty(_options.FilesystemSubfolder) ? save_to_folder : Path.Combine(save_to_folder, _options.FilesystemSubfolder.Replace('\\', Path.DirectorySeparatorChar));
                // Creates any missing parent folders, and does nothing when the folder already
                // exists.
                System.IO.Directory.CreateDirectory(folder);
                var imported = new ImportedEmail();
                var attachments = await AttachmentsAsync(email, cancellation_token).ConfigureAwait(false);
                var contents = new List<byte[]>();
                // All contents are fetched before any file is written, so one failed download
                // leaves no partial set on disk. The contents list is filled in the same order as
                // the attachments, and later steps pair the two by index.
                foreach (var attachment in attachments)
                {
                    var content = await _client.GetAttachmentContentAsync(email.Id, attachment.Id, cancellation_token).ConfigureAwait(false);
                    if (!content.Success)
                        return Failed(content);
                    contents.Add(content.Value);
                }

                if (_options.GenerateEmlFile)
                {
                    // The whole email becomes one document. Its default name is the subject.
                    var path = NewFilePath(folder, BaseName(email, "<<Email:Subject>>"), ".eml");
                    _logger.LogDebug("Generating .eml file from email: {Path}", path);
                    SaveEml(email, attachments, contents, path);
                    Add(imported, email, path);
                }
                else
                {
                    // Each attachment becomes its own document, named by default after its base
                    // name. Its index and the total count feed the Attachment:Index, Number and
                    // Count placeholders.
                    for (var index = 0; index < attachments.Count; index++)
                    {
                        var name = attachments[index].Name ?? string.Empty;
                        // An attachment without a name gets an empty extension, so its file has
                        // none.
                        var path = NewFilePath(folder, BaseName(email, "<<Attachment:Base>>", name, index, attachments.Count), Path.GetExtension(name));
                        _logger.LogDebug("Saving attachment to '{Path}'", path);
                        File.WriteAllBytes(path, contents[index]);
                        Add(imported, email, path);
                    }
                }

                // Runs only after every file is written. If it fails, the files already written
                // stay on disk, but the result is a failure without their paths.
                var left = await LeaveSourceFolderAsync(email, cancellation_token).ConfigureAwait(false);
                return left.Success ? new ClientResult<ImportedEmail> { Success = true, Value = imported } : Failed(left);
            }
            catch (OperationCanceledException) when (cancellation_token.IsCancellationRequested)
            {
                return new ClientResult<ImportedEmail> { Cancelled = true };
            }
            catch (Exception ex)
            {
                // Exceptions from the attachment read, from file writes or from the name
                // placeholders end here as an error result with Success false.
                _logger.LogWarning(ex, ex.Message);
                return new ClientResult<ImportedEmail> { ErrorMessage = ex.Message };
            }
        }

        private static ClientResult<ImportedEmail> Failed(ClientResult result)
        {
            // Copies the failure flags and message and leaves Success false, so ToActionResult of
            // the result gives Cancel, Unauthorised or Error.
            return new ClientResult<ImportedEmail> { Cancelled = result.Cancelled, Unauthorised = result.Unauthorised, ErrorMessage = result.ErrorMessage };
        }

        /// <summary>
        /// Moves the email to the move-to folder (read first when asked), leaves it when that is its own folder, or
        /// deletes it when there is none.
        /// </summary>
        private async Task<ClientResult> LeaveSourceFolderAsync(Message email, CancellationToken cancellation_token)
        {
            // An empty move-to folder means the email is deleted rather than moved;
            // EmailDownloadOptionsManager sets null when the setting is empty.
            if (string.IsNullOrEmpty(_options.MoveToFolderId))
                return await _client.DeleteMessageAsync(email.Id, cancellation_token).ConfigureAwait(false);
            // When the folder ids are equal as strings, nothing is done, and the email is not
            // marked read either.
            if (_options.MoveToFolderId == _options.SourceFolderId)
                return new ClientResult { Success = true };
            // Marking read comes before the move, and a failure returns at once, so the email is
            // not moved when it can't be marked read.
            if (_options.MarkAsReadAfterMove)
            {
                var read = await _client.MarkMessageAsReadAsync(email.Id, cancellation_token).ConfigureAwait(false);
                if (!read.Success)
                    return read;
            }
            return await _client.MoveMessageAsync(email.Id, _options.MoveToFolderId, cancellation_token).ConfigureAwait(false);
        }

        /// <summary>
        /// The document base name with its placeholders replaced and the characters a file name can't hold removed.
        /// </summary>
        private string BaseName(Message email, string default_base_name, string attachment_name = "", int attachment_index = -1, int attachment_count = 0)
        {
            // A blank or whitespace-only base name setting falls back to the default given by the
            // caller.
            var name = string.IsNullOrWhiteSpace(_options.DocumentBaseName) ? default_base_name : _options.DocumentBaseName;
            // Email and attachment placeholders are replaced first and the context's placeholders
            // after. For example, "<<Attachment:Base>>" with the name "invoice.pdf" gives
            // "invoice".
            name = _replacePlaceholders(EmailPlaceholderReplacer.Replace(name, email, attachment_name, attachment_index, attachment_count));
            name = FileSystemUtil.ReplaceInvalidFilenameChars(name, "", _logContext, LogLevel.VerboseDebug);
            // When nothing is left after invalid characters are removed, the name becomes "Email_"
            // followed by the local time as yyyyMMdd_HHmmss.
            return string.IsNullOrEmpty(name) ? $"Email_{DateTime.Now:yyyyMMdd_HHmmss}" : name;
        }

        private static string NewFilePath(string folder, string base_name, string extension)
        {
            // The combined path is passed through FileSystemUtil.GenerateVersionedFilePath, and
            // the path it returns is the one written.
            return FileSystemUtil.GenerateVersionedFilePath(Path.Combine(folder, base_name + extension));
        }

        /// <summary>
        /// Adds the document, and its index file when asked (an XML document has none: it would be its own path).
        /// </summary>
        private void Add(ImportedEmail imported, Message email, string path)
        {
            // The document is listed even when its index file later fails to be written.
            imported.DocumentPaths.Add(path);
            // For an attachment named "report.xml", ChangeExtension would give its own path and
            // overwrite it, so no index is made. "report.pdf" gets "report.xml".
            if (_options.CreateEmailIndexFile && !string.Equals(Path.GetExtension(path), ".xml", StringComparison.OrdinalIgnoreCase))
            {
                var xml_path = Path.ChangeExtension(path, ".xml");
                // The index path is only listed when EmailFieldsToXml reports the file saved.
                if (EmailFieldsToXml(email, xml_path))
                    imported.IndexPaths.Add(xml_path);
            }
        }

        private static IEnumerable<MailboxAddress> Addresses(IEnumerable<Recipient> recipients)
        {
            // A null list gives no addresses, and recipients or addresses that are null are
            // skipped. A null display name is passed on as it stands.
            return (recipients ?? Enumerable.Empty<Recipient>()).Where(x => x?.EmailAddress?.Address != null).Select(x => new MailboxAddress(x.EmailAddress.Name, x.EmailAddress.Address));
        }

        private static void SaveEml(Message email, List<Attachment> attachments, List<byte[]> contents, string path)
        {
            // The date falls back from the sent time to the received time and then to now. A
            // missing subject becomes empty.
            var message = new MimeMessage { Subject = email.Subject ?? string.Empty, Date = email.SentDateTime ?? email.ReceivedDateTime ?? DateTimeOffset.Now };
            message.From.AddRange(Addresses(new[] { email.From }));
            message.To.AddRange(Addresses(email.ToRecipients));
            message.Cc.AddRange(Addresses(email.CcRecipients));
            // Graph's InternetMessageId carries angle brackets, which are trimmed here because
            // MimeKit's MessageId holds the id without them.
            if (!string.IsNullOrEmpty(email.InternetMessageId))
                message.MessageId = email.InternetMessageId.Trim('<', '>');
            // Marks the .eml as a sent message rather than a draft for mail clients that read this
            // header.
            message.Headers.Add("X-Unsent", "0");
            var body = new BodyBuilder();
            // A non-HTML body, or a missing one, becomes the text body, which is empty when there
            // is no content.
            if (email.Body?.ContentType == BodyType.Html)
                body.HtmlBody = email.Body.Content;
            else
                body.TextBody = email.Body?.Content ?? string.Empty;
            for (var index = 0; index < attachments.Count; index++)
                body.Attachments.Add(attachments[index].Name, contents[index]);
            message.Body = body.ToMessageBody();
            message.WriteTo(path);
        }

        /// <summary>
        /// Writes the email's headers and body (HTML converted to XML when asked, without the tags to remove) as an XML
        /// index file; false, logged, when it can't be written.
        /// </summary>
        private bool EmailFieldsToXml(Message email, string xml_path)
        {
            try
            {
                var xml = new SimpleXmlDocument(_logContext);
                var doc_node = xml.CreateDefaultDocumentNode("email");
                // Recipient lists hold only the addresses, joined by "; ", and are empty when
                // there are none.
                doc_node.AppendAttribute("uid", email.Id);
                doc_node.AppendChildNodeWithText("to", string.Join("; ", Addresses(email.ToRecipients).Select(x => x.Address)));
                doc_node.AppendChildNodeWithText("cc", string.Join("; ", Addresses(email.CcRecipients).Select(x => x.Address)));
                doc_node.AppendChildNodeWithText("bcc", string.Join("; ", Addresses(email.BccRecipients).Select(x => x.Address)));

                var from = email.From?.EmailAddress;
                var from_node = doc_node.AppendChildNode("from");
                from_node.AppendChildNodeWithText("name", from?.Name);
                from_node.AppendChildNodeWithText("address", from?.Address);
                // "full" is MimeKit's display form of the sender, with name and address together,
                // or null when there is no sender address.
                from_node.AppendChildNodeWithText("full", Addresses(new[] { email.From }).FirstOrDefault()?.ToString());
                // With no Reply-To address, the sender's address is used.
                from_node.AppendChildNodeWithText("replyto", Addresses(email.ReplyTo).FirstOrDefault()?.Address ?? from?.Address);

                doc_node.AppendChildNodeWithText("subject", email.Subject);
                // Uses the same fallback as the .eml date: sent, then received, then now.
                var sent = email.SentDateTime ?? email.ReceivedDateTime ?? DateTimeOffset.Now;
                var sent_node = doc_node.AppendChildNode("sent");
                sent_node.AppendChildNodeWithText("utc", sent.UtcDateTime.ToString(UTC_DATETIME_FORMAT));
                sent_node.AppendChildNodeWithText("local", sent.LocalDateTime.ToString(SYSTEM_DATETIME_FORMAT));
                // The download time is the local machine time, in the culture-dependent system
                // format.
                doc_node.AppendChildNodeWithText("downloaded", DateTime.Now.ToString(SYSTEM_DATETIME_FORMAT));
                doc_node.AppendChildNodeWithText("message-id", email.InternetMessageId ?? string.Empty);

                // The HTML is parsed into XML only when the option is set and the body is HTML;
                // otherwise the raw content is stored as text.
                if (_options.ConvertHtmlBodyToXml && email.Body?.ContentType == BodyType.Html)
                {
                    var html_document = HtmlReader.FromText(email.Body.Content, false, _logContext).ToXmlDocument();
                    foreach (var tag_name in _options.HtmlTagsToRemove ?? Array.Empty<string>())
                        html_document.DocumentNode.RemoveChild(tag_name);
                    doc_node.AppendChildNode("body").AppendNodeCopy(html_document.DocumentNode);
                }
                else
                {
                    doc_node.AppendChildNodeWithText("body", email.Body?.Content);
                }
                // Save's own result is returned, so a save that fails without throwing also yields
                // false.
                return xml.Save(xml_path);
            }
            catch (Exception ex)
            {
                // Any failure here is logged and reported as false, so one bad index file does not
                // fail the email.
                _logger.LogWarning(ex, "Writing index file {Path} failed", xml_path);
                return false;
            }
        }
    }
}
