/*
 * Downloads mail from a POP3 server through a Pop3Session and turns messages into files on disk.
 * The two entry points either download everything available, or first show a selection form and
 * then reconnect to download only the chosen items. Both report failures to the debug log and to
 * the user, and return an ActionResult. ProcessEmail writes one message either as a single .eml
 * file or as its allowed attachments, each optionally paired with an XML index file built by
 * EmailFieldsToXml. CanProcessEmail applies the same attachment-extension filter as a yes/no test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Chilkat;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Data;
using ExtensionMethods = PriraTor.Connectors.Sdk.Common.ExtensionMethods;
using HtmlDocument = PriraTor.Connectors.Sdk.Data.HtmlDocument;
using Pop3Connector.Forms;

namespace Pop3Connector.Pop3
{
    internal static class Pop3Util
    {
        /// <summary>
        /// Local time format for index files; unquoted '/' and ':' are replaced by the current
        /// culture's date and time separators, unlike the quoted literals in the UTC format below.
        /// </summary>
        private const string SYSTEM_DATETIME_FORMAT = "yyyy/MM/dd HH:mm:ss";
        /// <summary>
        /// Every separator and the T and Z markers are quoted literals, so the output has the same
        /// ISO-like shape under any culture.
        /// </summary>
        private const string UTC_DATETIME_FORMAT = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'";
        /// <summary>
        /// 50 MiB, or 52,428,800 bytes; attachments larger than this trigger a forced garbage
        /// collection after they are written.
        /// </summary>
        private const int LARGE_FILE_SIZE = 50 * 1024 * 1024;

        /// <summary>
        /// Connects, then hands the whole download to the session, which fills output_file_paths
        /// and index_file_paths; any failure or exception yields ActionResult.Error after logging
        /// the same text to both the debug log and the user.
        /// </summary>
        internal static ActionResult DownloadAvailableEmails(
            IContext context,
            EmailConnectionOptions connect_options,
            EmailDownloadOptions download_options,
            string save_to_folder,
            List<string> output_file_paths,
            List<string> index_file_paths
        )
        {
            try
            {
                // The using block disposes the session on every return path, including the error
                // returns.
                using (Pop3Session session = new Pop3Session(context))
                {
                    // A failed connect returns at once, so DownloadAvailableEmails is never
                    // attempted on an unconnected session.
                    if (!session.Connect(connect_options, out string error))
                    {
                        context.LogDebugMessage(
                            LogLevel.Error,
                            string.Concat("Unable to connect to POP3 server - ", error)
                        );
                        context.LogUserErrorMessage(string.Concat("Unable to connect to POP3 server - ", error));
                        return ActionResult.Error;
                    }

                    // context is passed twice, once as the logging context and once for its
                    // OwnerWindow, which the session can use as the parent for any UI it shows.
                    if (
                        !session.DownloadAvailableEmails(
                            download_options,
                            save_to_folder,
                            output_file_paths,
                            index_file_paths,
                            context,
                            context.OwnerWindow,
                            out error
                        )
                    )
                    {
                        context.LogDebugMessage(
                            LogLevel.Error,
                            string.Concat("Failed to download emails from POP3 server - ", error)
                        );
                        context.LogUserErrorMessage(string.Concat("Failed to download emails from POP3 server - ", error));
                        return ActionResult.Error;
                    }

                    return ActionResult.OK;
                }
            }
            catch (Exception ex)
            {
                context.LogDebugMessage(LogLevel.Error, string.Concat("Select emails to download error - ", ex.Message));
                context.LogUserErrorMessage(string.Concat("Select emails to download error - ", ex.Message));
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Runs in two phases on one session: the selection form uses the session to list messages
        /// and returns the chosen items, then the session is disconnected and reconnected to
        /// download only those items.
        /// </summary>
        internal static ActionResult SelectAndDownloadEmails(
            IContext context,
            EmailConnectionOptions connection_options,
            EmailDownloadOptions download_options,
            SelectEmailsFormSettings form_settings,
            string save_to_folder,
            List<string> output_file_paths,
            List<string> index_file_paths
        )
        {
            try
            {
                using (Pop3Session session = new Pop3Session(context))
                {
                    // Stays null unless the form assigns it through the ref parameter.
                    EmailItem[] selected_emails = null;
                    try
                    {
                        // The form receives the same session object that is later reused for the
                        // download.
                        using (SelectEmails_Form form = new SelectEmails_Form())
                        {
                            DialogResult dialogResult = form.ShowSelectEmailsForm(
                                context,
                                connection_options,
                                download_options,
                                form_settings,
                                session,
                                ref selected_emails
                            );
                            // Any result other than OK, such as Cancel or Abort, is reported as
                            // Cancel; the finally block still disconnects before the method
                            // returns.
                            if (dialogResult != DialogResult.OK)
                            {
                                return ActionResult.Cancel;
                            }
                        }
                    }
                    finally
                    {
                        // Runs after the form closes, whether it was confirmed, cancelled or
                        // threw, so the session is always disconnected before the reconnect below.
                        session.Disconnect();
                    }

                    // A fresh connection is opened for the download phase, because the form's
                    // connection was closed in the finally block above.
                    if (!session.Connect(connection_options, out string error))
                    {
                        context.LogDebugMessage(
                            LogLevel.Error,
                            string.Concat("Unable to connect to POP3 server - ", error)
                        );
                        context.LogUserErrorMessage(string.Concat("Unable to connect to POP3 server - ", error));
                        return ActionResult.Error;
                    }

                    if (
                        !session.DownloadEmails(
                            selected_emails,
                            download_options,
                            save_to_folder,
                            output_file_paths,
                            index_file_paths,
                            context,
                            context.OwnerWindow,
                            out error
                        )
                    )
                    {
                        context.LogDebugMessage(
                            LogLevel.Error,
                            string.Concat("Failed to download emails from POP3 server - ", error)
                        );
                        context.LogUserErrorMessage(string.Concat("Failed to download emails from POP3 server - ", error));
                        return ActionResult.Error;
                    }

                    return ActionResult.OK;
                }
            }
            catch (Exception ex)
            {
                context.LogDebugMessage(LogLevel.Error, string.Concat("Select emails to download error - ", ex.Message));
                context.LogUserErrorMessage(string.Concat("Select emails to download error - ", ex.Message));
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Returns true when attachment filtering is off, or when at least one attachment has an
        /// allowed extension; a message with no attachments, or whose attachments all fail the
        /// filter, returns false while filtering is on.
        /// </summary>
        internal static bool CanProcessEmail(IContext context, Email email_message, EmailDownloadOptions download_options)
        {
            try
            {
                if (!download_options.FilterEmailsByAttachments)
                {
                    return true;
                }

                // Example: an attachment "Report.PDF" gives extension ".PDF", trimmed to "PDF",
                // which matches an allowed entry "pdf" because the comparison ignores case.
                for (int att_i = 0; att_i < email_message.NumAttachments; att_i++)
                {
                    string attachment_filename = email_message.GetAttachmentFilename(att_i);
                    string extension = Path.GetExtension(attachment_filename);
                    // A null AllowedAttachments list accepts any extension, so the first
                    // attachment alone makes the message processable.
                    if (download_options.AllowedAttachments == null || ArrayUtil.Contains(download_options.AllowedAttachments, extension.TrimStart('.'), StringComparison.CurrentCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method falls through to return false, which
                // rejects the message.
                context.LogException(LogLevel.Critical, ex);
            }

            return false;
        }

        /// <summary>
        /// Processes each message downloaded from the POP3 Server.
        /// </summary>
        /// <param name="output_file_paths">List will contain either the .eml file or the attachment file(s).</param>
        internal static bool ProcessEmail(
            IContext context,
            Email email_message,
            string email_uid,
            string output_folder_path,
            EmailDownloadOptions download_options,
            out List<string> output_file_paths,
            out List<string> index_file_paths
        )
        {
            // Both lists are created before anything else, so the out parameters are valid, empty
            // lists even when the message is null or processing fails.
            output_file_paths = new List<string>();
            index_file_paths = new List<string>();

            if (email_message == null)
            {
                context.LogDebugMessage(LogLevel.Error, "Email message is null");
                return false;
            }

            try
            {
                // The .eml mode returns from inside this block, so in that mode attachments are
                // never extracted separately.
                if (download_options.GenerateEmlFile)
                {
                    string base_name = download_options.DocumentBaseName;
                    // Whitespace-only names count as blank here, unlike the attachment branch
                    // below, which only checks for null or empty.
                    if (string.IsNullOrWhiteSpace(base_name))
                    {
                        base_name = "Email_<<S3(YYYYMMSS)>>_<<S4(HHMMSS)>>";
                    }

                    // Message placeholders are resolved first and context placeholders second, and
                    // invalid filename characters are stripped last, so characters brought in by
                    // substituted values such as a subject are also removed.
                    base_name = EmailPlaceholderReplacer.Replace(base_name, email_message, email_uid);
                    base_name = context.ReplacePlaceholders(base_name);
                    base_name = FileSystemUtil.ReplaceInvalidFilenameChars(base_name, "", context, LogLevel.VerboseDebug);

                    // If stripping leaves nothing, a name made from the local time in
                    // yyyyMMdd_HHmmss form is used instead.
                    if (string.IsNullOrEmpty(base_name))
                    {
                        context.LogDebugMessage(LogLevel.Error, "Email has no basename after removing invalid characters, using generated name instead");
                        base_name = $"Email_{DateTime.Now.ToString("yyyyMMdd_HHmmss")}";
                    }

                    // full output path of the file
                    string file_path = Path.Combine(output_folder_path, base_name + ".eml");
                    // The file name is passed with the pattern "_{0}" for a numeric suffix.
                    file_path = CommonFunctions.AddNumericSuffix(file_path, "_{0}");

                    // Over-long paths are rewritten in place through the ref parameter before any
                    // file is written.
                    if (FileSystemUtil.IsPathTooLong(file_path))
                    {
                        context.LogDebugMessage(LogLevel.VerboseDebug, "Adding long path prefix to target file path '" + file_path + "'");
                        FileSystemUtil.ShortenLongFilePath(context, ref file_path);
                    }

                    // The header is added to the message object before SaveEml, so it is part of
                    // the saved .eml content.
                    email_message.AddHeaderField("X-Unsent", "0");
                    context.LogDebugMessage(LogLevel.VerboseDebug, string.Format("Generating .eml file from email: {0}", file_path));
                    email_message.SaveEml(file_path);
                    output_file_paths.Add(file_path);

                    // The index file shares the .eml file's path and name, with the extension
                    // changed to .xml.
                    if (download_options.CreateEmailIndexFile)
                    {
                        string xml_path = Path.ChangeExtension(file_path, ".xml");
                        EmailFieldsToXml(context, email_message, email_uid, xml_path, download_options.ConvertHtmlBodyToXml, download_options.HtmlTagsToRemove);
                        index_file_paths.Add(xml_path);
                    }

                    return true;
                }

                // No attachments is not an error: the method returns true with empty lists.
                if (email_message.NumAttachments == 0)
                {
                    context.LogDebugMessage(LogLevel.Error, "Email has no attachments to download");
                    return true;
                }

                // download attachments
                for (int att_i = 0; att_i < email_message.NumAttachments; att_i++)
                {
                    string attachment_filename = email_message.GetAttachmentFilename(att_i);
                    string extension = Path.GetExtension(attachment_filename);

                    // Same extension filter as CanProcessEmail: skipped attachments produce no
                    // file and no index entry, and a null list lets every attachment through.
                    if (download_options.AllowedAttachments != null && !ArrayUtil.Contains(download_options.AllowedAttachments, extension.TrimStart('.'), StringComparison.CurrentCultureIgnoreCase))
                    {
                        continue;
                    }

                    // The attachment name is cleaned before it is handed to the placeholder
                    // replacer below.
                    attachment_filename = FileSystemUtil.ReplaceInvalidFilenameChars(attachment_filename, "", context, LogLevel.VerboseDebug);
                    string base_name = Path.GetFileNameWithoutExtension(attachment_filename);

                    // The configured base name replaces the name derived from the attachment, so a
                    // non-empty DocumentBaseName defines the output name for every attachment.
                    base_name = download_options.DocumentBaseName;
                    if (string.IsNullOrEmpty(base_name))
                    {
                        // The default name combines the placeholder values with the attachment's
                        // own base name.
                        base_name = "<<S3(YYYYMMSS)>><<S4(HHMMSS)>> - <<Attachment:Base>>";
                    }

                    // The attachment name and index are passed so attachment placeholders resolve
                    // for this specific attachment.
                    base_name = EmailPlaceholderReplacer.Replace(base_name, email_message, email_uid, attachment_filename, att_i);
                    base_name = context.ReplacePlaceholders(base_name);
                    base_name = FileSystemUtil.ReplaceInvalidFilenameChars(base_name, "", context, LogLevel.VerboseDebug);

                    // If stripping leaves nothing, a name made from the local time in
                    // yyyyMMddHHmmss form is used instead.
                    if (string.IsNullOrEmpty(base_name))
                    {
                        context.LogDebugMessage(LogLevel.Error, "Attachment has no basename after removing invalid characters, using generated name instead");
                        base_name = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
                    }

                    // The original extension is re-appended after placeholder replacement, so the
                    // configured name cannot change the file type.
                    string filename = base_name + extension;
                    string file_path = Path.Combine(output_folder_path, filename);
                    // The path is passed with 0 to obtain a versioned file path for the
                    // attachment.
                    file_path = FileSystemUtil.GenerateVersionedFilePath(file_path, 0);

                    if (FileSystemUtil.IsPathTooLong(file_path))
                    {
                        context.LogDebugMessage(LogLevel.VerboseDebug, "Adding long path prefix to target file path '" + file_path + "'");
                        FileSystemUtil.ShortenLongFilePath(context, ref file_path);
                    }

                    // No index is written for .xml attachments, because changing the extension to
                    // .xml would give the attachment's own path and the two files would overwrite
                    // each other.
                    if (download_options.CreateEmailIndexFile && string.Compare(extension, ".xml", true) != 0)
                    {
                        string xml_path = Path.ChangeExtension(file_path, ".xml");
                        EmailFieldsToXml(context, email_message, email_uid, xml_path, download_options.ConvertHtmlBodyToXml, download_options.HtmlTagsToRemove);
                        index_file_paths.Add(xml_path);
                    }

                    context.LogDebugMessage(LogLevel.VerboseDebug, string.Format("Saving attachment to '{0}'", file_path));
                    // The whole attachment is loaded into memory as one byte array.
                    byte[] attachment_data = email_message.GetAttachmentData(att_i);

                    // Do a manual garbage collection if large file to prevent exceptions loading large files
                    bool collect_garbage = attachment_data.Length > LARGE_FILE_SIZE;
                    // The size is checked before writing, because the reference is dropped right
                    // after the write.
                    File.WriteAllBytes(file_path, attachment_data);
                    // Clearing the only local reference makes the byte array collectable by the
                    // GC.Collect call below.
                    attachment_data = null;

                    // Collection and waiting for finalizers happen only for attachments over
                    // LARGE_FILE_SIZE, so normal-sized attachments pay no extra cost.
                    if (collect_garbage)
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }

                    output_file_paths.Add(file_path);
                }

                return true;
            }
            catch (Exception ex)
            {
                // On an exception, the lists keep any paths already added for earlier attachments,
                // but the method returns false.
                context.LogException(LogLevel.Critical, ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the Email fields and body (if HTML then as XML element) to the supplied file path.
        /// </summary>
        /// <param name="html_tags_to_remove">List of HTML tags to remove if <paramref name="convert_html_body_to_xml"/> true</param>
        private static bool EmailFieldsToXml(IContextBase context, Email email_message, string email_uid, string xml_target_path, bool convert_html_body_to_xml, IEnumerable<string> html_tags_to_remove)
        {
            // Stays false unless Save succeeds; any exception also leaves it false.
            bool success = false;

            try
            {
                // The document has an "email" root element carrying the message uid as an
                // attribute, with child elements for recipients, sender, subject, dates, message
                // id and body.
                SimpleXmlDocument xml_doc = new SimpleXmlDocument(context);
                SimpleXmlNode doc_node = xml_doc.CreateDefaultDocumentNode("email");

                doc_node.AppendAttribute("uid", email_uid);

                // Recipients
                string[] recipients = new string[0];
                // To, CC and BCC addresses are each gathered by index and joined with "; "; a list
                // with no addresses produces an element with empty text.
                for (int to_i = 0; to_i < email_message.NumTo; to_i++)
                {
                    ArrayUtil.Append(ref recipients, email_message.GetTo(to_i));
                }

                doc_node.AppendChildNodeWithText("to", string.Join("; ", recipients));

                string[] cc_recipients = new string[0];
                for (int cc_i = 0; cc_i < email_message.NumCC; cc_i++)
                {
                    ArrayUtil.Append(ref cc_recipients, email_message.GetCC(cc_i));
                }

                doc_node.AppendChildNodeWithText("cc", string.Join("; ", cc_recipients));

                string[] bcc_recipients = new string[0];
                for (int bcc_i = 0; bcc_i < email_message.NumBcc; bcc_i++)
                {
                    ArrayUtil.Append(ref bcc_recipients, email_message.GetBcc(bcc_i));
                }

                doc_node.AppendChildNodeWithText("bcc", string.Join("; ", bcc_recipients));

                // FROM
                SimpleXmlNode from_node = doc_node.AppendChildNode("from");
                from_node.AppendChildNodeWithText("name", email_message.FromName);
                from_node.AppendChildNodeWithText("address", email_message.FromAddress);
                from_node.AppendChildNodeWithText("full", email_message.From);

                // When the trimmed Reply-To is blank, the sender address is written as replyto
                // instead.
                string reply_to = email_message.ReplyTo.Trim();
                if (string.IsNullOrWhiteSpace(reply_to))
                {
                    reply_to = email_message.FromAddress;
                }
                from_node.AppendChildNodeWithText("replyto", reply_to);

                doc_node.AppendChildNodeWithText("subject", email_message.Subject);

                // Send and received utc and local dates and time
                SimpleXmlNode sent_dates_node = doc_node.AppendChildNode("sent");
                // The utc element is filled from EmailDate and the local element from LocalDate,
                // each using its own format constant.
                sent_dates_node.AppendChildNodeWithText("utc", email_message.EmailDate.ToString(UTC_DATETIME_FORMAT));
                sent_dates_node.AppendChildNodeWithText("local", email_message.LocalDate.ToString(SYSTEM_DATETIME_FORMAT));

                // Date time downloaded in system local date and time
                doc_node.AppendChildNodeWithText("downloaded", DateTime.Now.ToString(SYSTEM_DATETIME_FORMAT));

                // Message ID
                doc_node.AppendChildNodeWithText("message-id", ExtensionMethods.NonNull(email_message.GetHeaderField("Message-ID")));

                // The HTML branch is taken only when conversion is requested and the message has
                // an HTML body; otherwise the plain-text Body is written.
                if (convert_html_body_to_xml && email_message.HasHtmlBody())
                {
                    context.LogDebugMessage(LogLevel.VerboseDebug, "Loading HTML document from text");
                    SimpleXmlDocument.SanitizeXmlString(email_message.GetHtmlBody());

                    // Convert the HTML body to an XmlElement and append to this document.
                    HtmlDocument html_doc = HtmlReader.FromText(email_message.GetHtmlBody(), false, context);

                    context.LogDebugMessage(LogLevel.VerboseDebug, "Converting HTML document to XML");
                    // The parsed HTML is converted into a separate XML document, so tags can be
                    // removed before its nodes are copied into the index.
                    SimpleXmlDocument html_document = html_doc.ToXmlDocument();

                    // Tags are removed only when a non-null, non-empty list is given.
                    if (html_tags_to_remove != null && html_tags_to_remove.Any())
                    {
                        context.LogDebugMessage(LogLevel.VerboseDebug, "Removing HTML tags: " + string.Join(";", html_tags_to_remove));
                        // Each tag name is passed to RemoveChild on the converted document's root
                        // node.
                        html_tags_to_remove
                            .ToList()
                            .ForEach(tag_name => html_document.DocumentNode.RemoveChild(tag_name));
                    }

                    context.LogDebugMessage(LogLevel.VerboseDebug, "Appending copy of XML to index file");
                    // The whole converted HTML tree is copied under a body element rather than
                    // stored as escaped text.
                    SimpleXmlNode body_node = doc_node.AppendChildNode("body");
                    body_node.AppendNodeCopy(html_document.DocumentNode);
                }
                else
                {
                    // The plain-text body is sanitized before it is written as element text.
                    string body = SimpleXmlDocument.SanitizeXmlString(email_message.Body);
                    doc_node.AppendChildNodeWithText("body", body);
                }

                // The result is whatever Save reports, so a failed save returns false without an
                // exception.
                success = xml_doc.Save(xml_target_path);
            }
            catch (Exception ex)
            {
                // The exception is logged at Critical level and false is returned; it is not
                // rethrown to the caller.
                context.LogException(LogLevel.Critical, ex);
                success = false;
            }

            return success;
        }
    }
}
