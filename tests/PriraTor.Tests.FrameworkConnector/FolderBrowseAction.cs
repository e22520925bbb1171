// A .NET Framework test connector for the host tests: a KFI browse registered under the output action's id, as a
// connector may register actions of different kinds under one id; it answers the connection's folder.
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;

namespace PriraTor.Tests.FrameworkConnector
{
    public class FolderBrowseAction : IKfiBrowse
    {
        public bool SettingDefinitions(IContext context, ISettings setting_definitions) => true;

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.OK;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Text;
            return ActionResult.OK;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            display_values.Add(connection_settings["Folder"].Value);
            return ActionResult.OK;
        }
    }
}
