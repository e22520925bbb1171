/*
 * Implements the POP3 connector's import action: it declares the job's import settings, then on
 * each run reads them into download options. With those options it either shows an email selection
 * form or downloads every available email into the target folder. ImportDocuments drives the run:
 * it parses the connection settings and download options first, then hands them to Pop3Util, which
 * fills the lists of folders it produced. When the selection form is used, its layout state is
 * read from hidden settings before the form opens and written back afterwards, so the layout
 * carries over between runs. Any exception is logged and reported as a failure rather than
 * propagated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Pop3Connector.Pop3;
using Pop3Connector.Types;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Client.Tools;

namespace Pop3Connector.Actions
{
    [ActionDescriptor("", "")]
    class JobImportDocumentsProvider : IJobImportDocuments
    {
        /// <summary>
        /// Setting ids; each is a key shared by SettingDefinitions, which creates the setting, and
        /// by the parse and apply methods that read or write it.
        /// </summary>
        const string EMAIL_DOWNLOAD_LIMIT_ID = "DownloadCountLimit";

        const string DOWNLOAD_ATTACHMENTS_FILTER_ID = "DownloadAttachmentsFilter";

        const string SELECT_EMAILS_PROPERTY_ID = "SelectEmailsToImport";

        const string EMAIL_DOCUMENT_BASE_NAME_ID = "EmailDocumentBaseName";

        const string CREATE_XML_PROPERTY_ID = "CreateEmailIndexFile";

        const string CONVERT_HTML_BODY_TO_XML_PROPERTY_ID = "ConvertHtmlBodyToXml";

        const string HTML_TAGS_TO_REMOVE_PROPERTY_ID = "HtmlTagsToRemove";

        const string CREATE_EML_PROPERTY_ID = "CreateEmlFileFromEmail";

        const string FILTER_EMAILS_BY_ATTACHMENTS_PROPERTY_ID = "FilterEmailsByAttachments";

        /// <summary>
        /// The next five ids hold the selection form's layout state; SettingDefinitions hides them,
        /// and they are read before the form is shown and written after it.
        /// </summary>
        const string SELECT_EMAILS_SPLITTER_DISTANCE_ID = "SelectEmailsSplitterDistance";

        const string SELECT_EMAILS_SORT_COLUMN = "SelectEmailsSortColumn";

        const string SELECT_EMAILS_SORT_ASCENDING = "SelectEmailsSortAscending";

        const string SELECT_EMAILS_COLUMN_WIDTHS = "SelectEmailsColumnWidths";

        const string SELECT_EMAILS_FORM_POSITION = "SelectEmailsFormPosition";

        public ActionResult ImportDocuments(IContext context, ISettings connection_settings, ISettings import_documents_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path, PriraTor.Connectors.Sdk.Core.IDocumentReferenceCollection document_references)
        {
            // Assigned first so the out parameter is empty on every failure path, including the
            // catch block and a successful run that produced no folder.
            returned_document_path = "";
            
            try
            {
                var connectionOptions = Pop3Connector.Client.Connector.ParseConnectionSettings(context, connection_settings);

                var downloadOptions = ParseEmailDownloadOptions(import_documents_settings, files_to_import);
                
                // Filled by Pop3Util with the folders it writes downloads to; only the first entry
                // is reported back to the caller.
                var targetFolderList = new List<string>();
                // Passed to Pop3Util alongside the target list; this method does not read it
                // afterwards.
                var targetDeleteFolderList = new List<string>();

                ActionResult result;
                
                if (import_documents_settings[SELECT_EMAILS_PROPERTY_ID].Checked)
                {
                    // Read before the form runs so it opens with the saved layout; the same object
                    // is passed in, and its possibly updated values are saved after the download.
                    var formSettings = ParseSelectEmailsFormSettings(context, import_documents_settings);
                    
                    // Use select emails form
                    // ===================================
                    result = Pop3Util.SelectAndDownloadEmails(context, connectionOptions, downloadOptions, formSettings, target_folder, targetFolderList, targetDeleteFolderList);

                    context.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.All, "Saving Select Emails form settings");
                    // Runs whatever result the download returned, but is skipped if the download
                    // throws, since control then jumps to the catch block.
                    ApplySelectEmailsFormSettings(context, import_documents_settings, formSettings);
                }
                else
                {
                    // Download all emails
                    // ===================================
                    result = Pop3Util.DownloadAvailableEmails(context, connectionOptions, downloadOptions, target_folder, targetFolderList, targetDeleteFolderList);
                }

                // A path is returned only for a successful run that produced at least one folder;
                // otherwise the caller gets the empty string set at the start.
                if (result == ActionResult.Success && targetFolderList.Any())
                {
                    returned_document_path = targetFolderList.First();

                    context.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.All, $"Returning path '{returned_document_path}'");
                }
                
                return result;
            }
            catch (Exception ex)
            {
                // The exception goes to the log and its message to the user; returning Failure
                // keeps the exception from reaching the caller.
                context.LogException(PriraTor.Connectors.Sdk.Core.LogLevel.Error, ex, false);

                context.LogUserErrorMessage($"ImportDocuments Ex: {ex.Message}");

                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Registers each import setting with its label, help text and default value, and always
        /// returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings import_documents_settings)
        {
            import_documents_settings.AddCheckBoxSetting(SELECT_EMAILS_PROPERTY_ID, "Select emails to download", "Check to prompt the user for which email messages to process");
            import_documents_settings.AddListSetting(DOWNLOAD_ATTACHMENTS_FILTER_ID, "Download Attachments Filter", "Select 'Import Types Only' to only download file types this Job can import, otherwise select 'All' to download all file types", ConnectorEditModes.Editable, DownloadAttachmentTypesConverter.ToName(DownloadAttachmentTypes.ImportTypesOnly), DownloadAttachmentTypesConverter.GetNames());
            import_documents_settings.AddCheckBoxSetting(FILTER_EMAILS_BY_ATTACHMENTS_PROPERTY_ID, "Filter Emails By Attachments", "Check this to only download emails matching the Download Attachment Filter");
            import_documents_settings.AddTextSetting(EMAIL_DOWNLOAD_LIMIT_ID, "Download Count Limit", "Specify the maximum number of emails to display/download, default is 0 for unlimited", ConnectorTextBoxValidations.Number, "0");
            import_documents_settings.AddTextSetting(EMAIL_DOCUMENT_BASE_NAME_ID, "Document Basename", "Specify the base name to use when downloading the email or attachments (supported placeholders include <<Email:ToAddress>>, <<Email:Subject>>, <<Attachment:Base>>, and <<Attachment:Number>>)", ConnectorTextBoxValidations.None);

            import_documents_settings.AddCheckBoxSetting(CREATE_XML_PROPERTY_ID, "Create index from headers", "Generate an XML index file from the email header that can be used to populate fields in KFI");

            // Both HTML settings pass the index-file setting id as their last argument, which ties
            // them to that checkbox.
            import_documents_settings.AddCheckBoxSetting(CONVERT_HTML_BODY_TO_XML_PROPERTY_ID, "Convert HTML body to XML", "Convert HTML body to XML when inserting it into the XML index file", "true", "false", false, CREATE_XML_PROPERTY_ID);
            import_documents_settings.AddTextSetting(HTML_TAGS_TO_REMOVE_PROPERTY_ID, "HTML tags to remove", "Enter the name of the HTML tags to remove when converting the HTML body to XML (for example, \"img;br;script\")", ConnectorTextBoxValidations.None, "", CREATE_XML_PROPERTY_ID);

            import_documents_settings.AddCheckBoxSetting(CREATE_EML_PROPERTY_ID, "Generate .eml file from email", "Generates an .eml file from the email body and TIFF/PDF attachments");

            // These defaults of -1 match the value passed as the default when the settings are
            // parsed.
            import_documents_settings.AddTextSetting(SELECT_EMAILS_SPLITTER_DISTANCE_ID, "Select Emails Form - Splitter Distance", "", ConnectorTextBoxValidations.None, "-1");
            import_documents_settings.AddTextSetting(SELECT_EMAILS_SORT_COLUMN, "Select Emails Form - Sort Column", "", ConnectorTextBoxValidations.None, "-1");
            import_documents_settings.AddCheckBoxSetting(SELECT_EMAILS_SORT_ASCENDING, "Select Emails Form - Sort Ascending", "", "true", "false", true);
            import_documents_settings.AddTextSetting(SELECT_EMAILS_COLUMN_WIDTHS, "Select Emails Form - Column Widths");
            import_documents_settings.AddTextSetting(SELECT_EMAILS_FORM_POSITION, "Select Emails Form - Position");

            // The form state settings are hidden because ApplySelectEmailsFormSettings writes
            // them; the user does not edit them.
            import_documents_settings[SELECT_EMAILS_SPLITTER_DISTANCE_ID].Visible = false;
            import_documents_settings[SELECT_EMAILS_SORT_COLUMN].Visible = false;
            import_documents_settings[SELECT_EMAILS_SORT_ASCENDING].Visible = false;
            import_documents_settings[SELECT_EMAILS_COLUMN_WIDTHS].Visible = false;
            import_documents_settings[SELECT_EMAILS_FORM_POSITION].Visible = false;

            return true;
        }

        /// <summary>
        /// Rebuilds the selection form's layout from the hidden settings. Integers are read with -1
        /// as the default, matching the defaults in SettingDefinitions, and the column widths
        /// string is split into a long array.
        /// </summary>
        static Pop3Connector.Forms.SelectEmailsFormSettings ParseSelectEmailsFormSettings(IContext context, ISettings import_document_settings)
        {
            var settings = new Pop3Connector.Forms.SelectEmailsFormSettings()
            {
                SplitterDistance = import_document_settings[SELECT_EMAILS_SPLITTER_DISTANCE_ID].ValueAsInt32(-1),
                SortColumn = import_document_settings[SELECT_EMAILS_SORT_COLUMN].ValueAsInt32(-1),
                SortAscending = import_document_settings[SELECT_EMAILS_SORT_ASCENDING].Checked,
                ColumnWidths = ArrayUtil.SplitLongArray(import_document_settings[SELECT_EMAILS_COLUMN_WIDTHS].Value),
                FormPosition = new WindowPosition()
            };

            // An empty position is skipped, and a position string that fails to parse is logged as
            // a warning, so the form keeps a new default WindowPosition instead of aborting the
            // import.
            try
            {
                if (!String.IsNullOrEmpty(import_document_settings[SELECT_EMAILS_FORM_POSITION].Value))
                    settings.FormPosition.ReadFromString(import_document_settings[SELECT_EMAILS_FORM_POSITION].Value);
            }
            catch (Exception ex)
            {
                context.LogException(PriraTor.Connectors.Sdk.Core.LogLevel.Warning, ex, false);
            }

            return settings;
        }

        /// <summary>
        /// Writes the form state back in the formats ParseSelectEmailsFormSettings reads: integers
        /// as text, column widths joined with commas (for example 120,80,200), and the position
        /// through WriteToString. A later run therefore restores the same layout.
        /// </summary>
        static void ApplySelectEmailsFormSettings(IContext context, ISettings import_document_settings, Pop3Connector.Forms.SelectEmailsFormSettings form_settings)
        {
            import_document_settings[SELECT_EMAILS_SPLITTER_DISTANCE_ID].Value = form_settings.SplitterDistance.ToString();
            import_document_settings[SELECT_EMAILS_SORT_COLUMN].Value = form_settings.SortColumn.ToString();
            import_document_settings[SELECT_EMAILS_SORT_ASCENDING].Checked = form_settings.SortAscending;
            import_document_settings[SELECT_EMAILS_COLUMN_WIDTHS].Value = String.Join(",", form_settings.ColumnWidths.NonNull());
            import_document_settings[SELECT_EMAILS_FORM_POSITION].Value = form_settings.FormPosition.WriteToString();
        }

        static EmailDownloadOptions ParseEmailDownloadOptions(ISettings import_document_settings, IEnumerable<string> files_to_import)
        {
            // DownloadCountLimit is read with -1 as the default. HtmlTagsToRemove is split on
            // semicolons, so "img;br;script" becomes img, br and script, and a null value stays
            // null through the ?. operator. AllowedAttachments is null unless the filter is Import
            // Types Only.
            return new EmailDownloadOptions
            {
                DownloadCountLimit = import_document_settings[EMAIL_DOWNLOAD_LIMIT_ID].ValueAsInt32(-1),
                DocumentBaseName = import_document_settings[EMAIL_DOCUMENT_BASE_NAME_ID].Value,
                CreateEmailIndexFile = import_document_settings[CREATE_XML_PROPERTY_ID].Checked,
                ConvertHtmlBodyToXml = import_document_settings[CONVERT_HTML_BODY_TO_XML_PROPERTY_ID].Checked,
                HtmlTagsToRemove = import_document_settings[HTML_TAGS_TO_REMOVE_PROPERTY_ID].Value?.Split(';'),
                GenerateEmlFile = import_document_settings[CREATE_EML_PROPERTY_ID].Checked,
                AllowedAttachments = CleanImportTypeExtensions(import_document_settings, files_to_import),
                FilterEmailsByAttachments = import_document_settings[FILTER_EMAILS_BY_ATTACHMENTS_PROPERTY_ID].Checked
            };
        }

        /// <summary>
        /// Turns the job's import file patterns into bare extensions for attachment filtering. For
        /// any filter other than Import Types Only it returns null, and the caller stores that null
        /// as the allowed attachments.
        /// </summary>
        static string[] CleanImportTypeExtensions(ISettings import_documents_settings, IEnumerable<string> files_to_import)
        {
            // if not filtering to only import types don't have to worry about cleaning the extensions
            if (DownloadAttachmentTypesConverter.FromName(import_documents_settings[DOWNLOAD_ATTACHMENTS_FILTER_ID].Value) != DownloadAttachmentTypes.ImportTypesOnly)
                return null;

            // Removes "*." from each pattern, ignoring case, so "*.pdf" becomes "pdf"; a null
            // files_to_import is passed on as null by the ?. operator.
            return ArrayUtil.ReplaceAcrossArray(files_to_import?.ToArray(), "*.", "", -1, -1, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
