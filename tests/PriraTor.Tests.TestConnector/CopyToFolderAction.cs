// A test connector for the integration runtime's tests: the output action copies the document into the connection's folder.
using System.IO;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Tests.TestConnector
{
    public class CopyToFolderAction : IJobOutputDocument
    {
        public bool SettingDefinitions(IContext context, ISettings setting_definitions) => true;

        public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            // The setting is used exactly as written, with no placeholder replacement.
            var folder = connection_settings["Folder"].Value;
            // A missing folder is logged as a user error and returns Error before any copy is
            // tried.
            if (!Directory.Exists(folder))
            {
                context.LogUserErrorMessage("Folder '{0}' does not exist", folder);
                return ActionResult.Error;
            }
            // Keeps the document's file name and overwrites an existing file of that name; no
            // document reference is added.
            File.Copy(document_path, Path.Combine(folder, Path.GetFileName(document_path)), true);
            return ActionResult.OK;
        }
    }
}
