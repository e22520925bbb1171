// A .NET Framework test connector for the host tests: the output action copies the document into the connection's
// folder (its placeholders replaced by the caller) and reports where.
using System.IO;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Tests.FrameworkConnector
{
    public class CopyToFolderAction : IJobOutputDocument
    {
        public bool SettingDefinitions(IContext context, ISettings setting_definitions) => true;

        public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            var folder = context.ReplacePlaceholders(connection_settings["Folder"].Value);
            if (!Directory.Exists(folder))
            {
                context.LogUserErrorMessage("Folder '{0}' does not exist", folder);
                return ActionResult.Error;
            }
            var target = Path.Combine(folder, Path.GetFileName(document_path));
            File.Copy(document_path, target, true);
            document_references.Add("Path", "Path", target, target);
            return ActionResult.OK;
        }
    }
}
