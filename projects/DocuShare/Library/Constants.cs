/*
 * Holds string constants for the library; since the class is internal, they are visible only
 * inside this assembly.
 */
using PriraTor.Connectors.DocuShare.Library;
using PriraTor.Connectors.DocuShare.Library.Models;

namespace PriraTor.Connectors.DocuShare.Library
{
	internal static class Constants
	{
		public const string TEXT_XML = "text/xml";
		/// <summary>
		/// 207 is the WebDAV Multi-Status response code, stored here as text rather than a number.
		/// </summary>
		public const string HTTP_RESONSE_MULTI_STATUS = "207"; // Multi-Status
		public const string SERVER_HANDLE = "Server";
		public const string COLLECTION_TYPE_NAME = "Collection";
		public const string FILE_TYPE_NAME = "File";
		public const string DOCUSHARE_AUTH_TOKEN_NAME = "AmberUser";
		public const string DEFAULT_DOMAIN = "DocuShare";
	}
}
