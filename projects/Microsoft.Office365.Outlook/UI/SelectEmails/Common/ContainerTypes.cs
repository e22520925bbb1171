/*
 * Kinds of container, numbered 0 to 3, with None as the default value.
 */
namespace PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.Common;

public enum ContainerTypes
{
    None,
    Root,
    Folder,
    SearchResults
}
