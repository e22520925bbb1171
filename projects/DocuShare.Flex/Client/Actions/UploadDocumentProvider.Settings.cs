/*
 * Declares one hidden text setting that stores the form position and reads it back by the same
 * key, so the browse dialogs in UploadDocumentProvider can reopen at that position.
 */
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    partial class UploadDocumentProvider
    {
        class Settings
        {
            const string FORM_POSITION = "FormPosition";

            public ISetting FormPosition { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];
            }

            public static bool SettingDefinitions(IContext context, ISettings upload_settings)
            {
                upload_settings.AddTextSetting(FORM_POSITION, "Form Position", "", ConnectorTextBoxValidations.None, "", "", "");
                // Hidden from the settings form, so users do not edit it; Load reads it back under
                // FORM_POSITION.
                upload_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }
    }
}
