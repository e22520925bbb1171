using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.Common
{
    /// <summary>
    /// What the select-emails window keeps in the action's settings: its position, and whether it loads emails as the
    /// user scrolls or all at once.
    /// </summary>
    internal class SelectEmailsSettings
    {
        private const string FORM_POSITION = "SelectEmailsFormPosition";

        public WindowPosition FormPosition { get; } = new WindowPosition();

        public bool IncrementalLoad { get; private set; }

        /// <summary>
        /// A kept position that can't be read leaves the window where it opens.
        /// </summary>
        public static SelectEmailsSettings From(ISettings settings)
        {
            var form_settings = new SelectEmailsSettings { IncrementalLoad = settings["SelectEmailsIncrementalLoad"].Checked };
            try
            {
                if (!string.IsNullOrEmpty(settings[FORM_POSITION].Value))
                    form_settings.FormPosition.ReadFromString(settings[FORM_POSITION].Value);
            }
            catch (System.FormatException)
            {
            }
            return form_settings;
        }

        public void Save(ISettings settings)
        {
            settings[FORM_POSITION].Value = FormPosition.WriteToString();
        }
    }
}
