/*
 * Implements the routing import action for the POP3 connector. It declares the settings a user
 * fills in for this action. At import time it turns those settings and the connection settings
 * into option objects, passes them to Pop3Util.DownloadAvailableEmails and reports one downloaded
 * path back. The string constants are the shared keys between SettingDefinitions, which registers
 * each setting, and ParseEmailDownloadOptions, which reads it back, so a key changed in one place
 * must be changed in the other. Any exception thrown while parsing or downloading is logged and
 * returned as a failed action rather than propagated.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using Pop3Connector.Pop3;
using Pop3Connector.Types;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pop3Connector.Client.Actions
{
	[ActionDescriptor("", "")]
	internal class RoutingImportDocumentsProvider : IRoutingImportDocuments
	{
		private const string EMAIL_DOWNLOAD_LIMIT_ID = "DownloadCountLimit";
		private const string DOWNLOAD_ATTACHMENTS_FILTER_ID = "DownloadAttachmentsFilter";
		private const string EMAIL_DOCUMENT_BASE_NAME_ID = "EmailDocumentBaseName";
		private const string CREATE_XML_PROPERTY_ID = "CreateEmailIndexFile";
		private const string CONVERT_HTML_BODY_TO_XML_PROPERTY_ID = "ConvertHtmlBodyToXml";
		private const string HTML_TAGS_TO_REMOVE_PROPERTY_ID = "HtmlTagsToRemove";
		private const string CREATE_EML_PROPERTY_ID = "CreateEmlFileFromEmail";
		private const string FILTER_EMAILS_BY_ATTACHMENTS_PROPERTY_ID = "FilterEmailsByAttachments";

		public ActionResult ImportDocuments(IContext context, ISettings connection_settings, ISettings import_documents_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path, IDocumentReferenceCollection document_references)
		{
			// The out parameter must be assigned on every path, including the catch, so it starts
			// empty and stays empty when the download fails or yields no files.
			returned_document_path = "";
			try
			{
				// Connection parsing runs inside the try, so a malformed port that makes int.Parse
				// throw becomes a logged ActionResult.Failed instead of an exception for the
				// caller.
				EmailConnectionOptions connection_options = Connector.ParseConnectionSettings(context, connection_settings);
				EmailDownloadOptions download_options = ParseEmailDownloadOptions(import_documents_settings, files_to_import);

				List<string> downloaded_paths = new List<string>();
				List<string> downloaded_temp_paths = new List<string>();
				// The download fills the two caller-created lists, and its ActionResult is
				// returned unchanged whether or not any path was produced.
				ActionResult download_result = Pop3Util.DownloadAvailableEmails(context, connection_options, download_options, target_folder, downloaded_paths, downloaded_temp_paths);
				if (download_result == ActionResult.Success && downloaded_paths.Any())
				{
					// Only the first path is reported through the out parameter; with three
					// downloaded files, for example, the other two are not returned by this
					// method.
					returned_document_path = downloaded_paths.First();
					context.LogDebugMessage(LogLevel.All, $"Returning path '{returned_document_path}'");
				}

				return download_result;
			}
			catch (Exception ex)
			{
				// The full exception goes to the log, while the user sees only its message
				// prefixed with the method name.
				context.LogException(LogLevel.Error, ex, false);
				context.LogUserErrorMessage("ImportDocuments Ex: " + ex.Message);
				return ActionResult.Failed;
			}
		}

		public bool SettingDefinitions(IContext context, ISettings import_documents_settings)
		{
			// The filter list defaults to ImportTypesOnly and offers every name the converter
			// provides.
			import_documents_settings.AddListSetting(DOWNLOAD_ATTACHMENTS_FILTER_ID, "Download Attachments Filter", "Select 'Import Types Only' to only download file types this Job can import, otherwise select 'All' to download all file types", ConnectorEditModes.Normal, DownloadAttachmentTypesConverter.ToName(DownloadAttachmentTypes.ImportTypesOnly), DownloadAttachmentTypesConverter.GetNames(), "", "");
			import_documents_settings.AddCheckBoxSetting(FILTER_EMAILS_BY_ATTACHMENTS_PROPERTY_ID, "Filter Emails By Attachments", "Check this to only download emails matching the Download Attachment Filter", "true", "false", false, "", "");
			// Stored as validated text with a default of "0"; ParseEmailDownloadOptions reads it
			// back through ValueAsInt32 with -1 passed as its default argument.
			import_documents_settings.AddTextSetting(EMAIL_DOWNLOAD_LIMIT_ID, "Download Count Limit", "Specify the maximum number of emails to display/download, default is 0 for unlimited", ConnectorTextBoxValidations.Integer, "0", "", "");
			import_documents_settings.AddTextSetting(EMAIL_DOCUMENT_BASE_NAME_ID, "Document Basename", "Specify the base name to use when downloading the email or attachments (supported placeholders include <<Email:ToAddress>>, <<Email:Subject>>, <<Attachment:Base>>, and <<Attachment:Number>>)", ConnectorTextBoxValidations.String, "", "", "");
			import_documents_settings.AddCheckBoxSetting(CREATE_XML_PROPERTY_ID, "Create index from headers", "Generate an XML index file from the email header that can be used to populate fields in KFI", "true", "false", false, "", "");
			// This setting and the tag list below pass CREATE_XML_PROPERTY_ID in the argument
			// position where the other settings pass an empty string.
			import_documents_settings.AddCheckBoxSetting(CONVERT_HTML_BODY_TO_XML_PROPERTY_ID, "Convert HTML body to XML", "Convert HTML body to XML when inserting it into the XML index file", "true", "false", false, CREATE_XML_PROPERTY_ID, "");
			import_documents_settings.AddTextSetting(HTML_TAGS_TO_REMOVE_PROPERTY_ID, "HTML tags to remove", "Enter the name of the HTML tags to remove when converting the HTML body to XML (for example, \"img;br;script\")", ConnectorTextBoxValidations.String, "", CREATE_XML_PROPERTY_ID, "");
			import_documents_settings.AddCheckBoxSetting(CREATE_EML_PROPERTY_ID, "Generate .eml file from email", "Generates an .eml file from the email body and TIFF/PDF attachments", "true", "false", false, "", "");
			return true;
		}
		/// <summary>
		/// HtmlTagsToRemove splits on ';', so "img;br;script" gives three entries, an empty value
		/// gives one empty entry, and a null value stays null.
		/// </summary>
		private static EmailDownloadOptions ParseEmailDownloadOptions(ISettings import_documents_settings, IEnumerable<string> files_to_import)
		{
			return new EmailDownloadOptions
			{
				DownloadCountLimit = import_documents_settings[EMAIL_DOWNLOAD_LIMIT_ID].ValueAsInt32(-1),
				DocumentBaseName = import_documents_settings[EMAIL_DOCUMENT_BASE_NAME_ID].Value,
				CreateEmailIndexFile = import_documents_settings[CREATE_XML_PROPERTY_ID].Checked,
				ConvertHtmlBodyToXml = import_documents_settings[CONVERT_HTML_BODY_TO_XML_PROPERTY_ID].Checked,
				HtmlTagsToRemove = import_documents_settings[HTML_TAGS_TO_REMOVE_PROPERTY_ID].Value?.Split(';'),
				GenerateEmlFile = import_documents_settings[CREATE_EML_PROPERTY_ID].Checked,
				AllowedAttachments = CleanImportTypeExtensions(import_documents_settings, files_to_import),
				FilterEmailsByAttachments = import_documents_settings[FILTER_EMAILS_BY_ATTACHMENTS_PROPERTY_ID].Checked
			};
		}

		/// <summary>
		/// Returns extensions only when the filter setting is ImportTypesOnly and null for any
		/// other filter. The call asks ArrayUtil to replace "*." with an empty string across the
		/// import patterns, ignoring case; a null files_to_import is passed on as null.
		/// </summary>
		private static string[] CleanImportTypeExtensions(ISettings import_documents_settings, IEnumerable<string> files_to_import)
		{
			if (DownloadAttachmentTypesConverter.FromName(import_documents_settings[DOWNLOAD_ATTACHMENTS_FILTER_ID].Value) == DownloadAttachmentTypes.ImportTypesOnly)
				return ArrayUtil.ReplaceAcrossArray(files_to_import?.ToArray(), "*.", "", -1, -1, StringComparison.CurrentCultureIgnoreCase);
			return null;
		}
	}
}
