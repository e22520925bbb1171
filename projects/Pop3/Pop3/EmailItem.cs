/*
 * Lightweight summary of one mailbox message, built by GetAvailableEmails; its Uidl later tells
 * DownloadEmails which message to fetch.
 */
namespace Pop3Connector.Pop3
{
	public struct EmailItem
	{
		public string Subject { get; set; }

		public string From { get; set; }

		public string Received { get; set; }

		public string Uidl { get; set; }

		public int NumAttachments { get; set; }

		public int SizeInBytes { get; set; }

		public string BodyText { get; set; }

		public bool UseHTMLFormat { get; set; }
	}
}
