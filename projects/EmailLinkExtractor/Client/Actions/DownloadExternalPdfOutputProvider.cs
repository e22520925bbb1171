using System;
using System.IO;
using System.Net;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.EmailLinkExtractor.Client.Actions
{
    /// <summary>
    /// Job and routing output: reads the invoice link from the .eml document and downloads the linked PDF into the
    /// folder of the FolderPath setting, named after the email file.
    /// </summary>
    internal class DownloadExternalPdfOutputProvider : IJobOutputDocument, IRoutingOutputDocument
    {
        private const string FOLDER_PATH = "FolderPath";

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting(FOLDER_PATH, "Folder Path", "Folder the downloaded PDF is placed into.", ConnectorBrowseButtons.Folder);
            return true;
        }

        /// <summary>An email without a known link, a failed download or any other error is an Error result with a user message.</summary>
        public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                string url;
                using (var email_stream = File.OpenRead(document_path))
                {
                    url = new EmailExtractorService(context.Logger).GetUrl(email_stream);
                }

                if (string.IsNullOrEmpty(url))
                {
                    context.LogUserErrorMessage("No invoice PDF link was found in email '{0}'", Path.GetFileName(document_path));
                    return ActionResult.Error;
                }

                string pdf_path = Path.Combine(output_settings[FOLDER_PATH].Value, Path.GetFileNameWithoutExtension(document_path) + ".pdf");
                context.Logger.LogInformation("Downloading '{Url}' to '{Path}'", url, pdf_path);
                using (WebClient webclient = new WebClient())
                {
                    webclient.DownloadFile(url, pdf_path);
                }

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }
    }
}
