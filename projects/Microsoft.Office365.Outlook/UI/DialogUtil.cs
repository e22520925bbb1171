using System.Collections.Generic;
using Microsoft.Graph;
using PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.Presenters;
using PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.Views;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.UI
{
    /// <summary>
    /// Shows the connector's windows over the host's window.
    /// </summary>
    internal static class DialogUtil
    {
        /// <summary>
        /// The folder picked in the host's browse window, opening at the folder of the serialised identity; null when
        /// cancelled or the window failed.
        /// </summary>
        public static MailFolder ShowFolderBrowseWindow(IContext context, OutlookFolderWindowMediator mediator, string root_folder_id, IBrowseWindowSettings settings)
        {
            var (result, item) = context.GetService<IBrowseWindowService>().ShowBrowseWindow(mediator, root_folder_id, context.OwnerWindowHandle, settings);
            return result == ActionResult.Success ? item?.BaseObject as MailFolder : null;
        }

        /// <summary>
        /// Shows the select-emails window at the kept position (updated to where the user left it); true with the
        /// emails the user picked.
        /// </summary>
        public static bool? ShowSelectEmailsWindow(SelectEmailsWindowPresenter presenter, IContext context, WindowPosition form_position, out List<Message> messages)
        {
            var window = new SelectEmailsWindow(presenter);
            var window_manager = context.GetService<IWindowManager>();
            var result = window_manager.ShowDialog(window, form_position, context.OwnerWindowHandle);
            var position = window_manager.GetDialogPosition(window);
            (form_position.Left, form_position.Top, form_position.Width, form_position.Height) = (position.Left, position.Top, position.Width, position.Height);
            messages = presenter.SelectedMessages;
            return result;
        }
    }
}
