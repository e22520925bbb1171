namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Client.Actions;

/// <summary>
/// Modes for redirecting emails.
/// </summary>
internal enum EmailRedirectModes
{
    /// <summary>
    /// Redirect all emails.
    /// </summary>
    AllEmails,

    /// <summary>
    /// Redirect emails with one or more attachments.
    /// </summary>
    EmailsWithAttachments,

    /// <summary>
    /// Redirect emails with no attachments.
    /// </summary>
    EmailsWithoutAttachments
}
