/*
 * Settings for one download run. Pop3Session applies DownloadCountLimit itself and passes the rest
 * to Pop3Util.
 */
namespace Pop3Connector.Pop3
{
	internal class EmailDownloadOptions
	{
		/// <summary>
		/// Values of zero or below disable the cap.
		/// </summary>
		public int DownloadCountLimit { get; set; }

		public string DocumentBaseName { get; set; }

		public string[] AllowedAttachments { get; set; }

		public bool FilterEmailsByAttachments { get; set; }

		public bool CreateEmailIndexFile { get; set; }

		public bool ConvertHtmlBodyToXml { get; set; }

		public string[] HtmlTagsToRemove { get; set; }

		public bool GenerateEmlFile { get; set; }
	}
}
