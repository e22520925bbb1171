using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Client.Actions
{
	/// <summary>
	/// Options used to redirect emails
	/// </summary>
	internal class EmailRedirectorOptions
	{
		/// <summary>
		/// ID of mailbox to search
		/// </summary>
		public required string Mailbox { get; init; }

		/// <summary>
		/// ID of source mailbox folder to search for emails
		/// </summary>
		public required string SourceFolderId { get; init; }

		/// <summary>
		/// ID of destination mailbox folder to move matched emails to
		/// </summary>
		public required string MoveToFolderId { get; init; }

		/// <summary>
		/// Search filter expression
		/// </summary>
		public required SearchExpression FilterExpression { get; init; }

		/// <summary>
		/// Email search mode
		/// </summary>
		public required EmailRedirectModes Mode { get; init; }

		/// <summary>
		/// Email attachment include filter
		/// </summary>
		public required IAttachmentFilter IncludeAttachmentFilter { get; init; }

		/// <summary>
		/// Email attachment exclude filter
		/// </summary>
		public required IAttachmentFilter ExcludeAttachmentFilter { get; init; }

		/// <summary>
		/// Stop searching after this many emails have been redirected
		/// </summary>
		public required int CountLimit { get; init; } = 0;
	}
}
