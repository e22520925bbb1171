/*
 * Sort choices for the email list. None is 0, so it is the default value.
 */
namespace PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.ViewModels;

public enum SortTypes
{
    None,
    BySelected,
    BySize,
    ByAttachments,
    BySubject,
    BySender,
    ByDate,
    ByCategory
}
