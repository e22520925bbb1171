using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.Models.AccountsPayable
{
	/// <summary>
	/// Required.Always makes deserialization fail if parent_id, name, type or media_type is missing
	/// from the JSON.
	/// </summary>
	[Serializable]
	public class Attachment
	{
        ///<summary>
		///Id of the related document
		///</summary>
		[JsonProperty(PropertyName = "parent_id", Required = Required.Always)]
		public int ParentId { get; set; }

		///<summary>
		///The file name of the file
		///</summary>
		[JsonProperty(PropertyName = "name", Required = Required.Always)]
		public string Name { get; set; }

		///<summary>
		///Can only be accessed in the response.
		///The fully qualified path to the attachment.  This is in the form of "Resource/BlobId".
		///</summary>
		[JsonProperty(PropertyName = "url", Required = Required.Default)]
		public string Url { get; set; }

		///<summary>
		///The type of file
		///</summary>
		[JsonProperty(PropertyName = "type", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public PriraTor.Connectors.FinancialEdgeNxt.SkyApi.Models.AccountsPayable.AttachmentType Type { get; set; }

        ///<summary>
		///The media type of the file.  (examples:image/jpeg, image/png, application/pdf, image/tiff)
		///</summary>
		[JsonProperty(PropertyName = "media_type", Required = Required.Always)]
		public string MediaType { get; set; }

		/// <summary>
		/// Optional in JSON; the shared file description whose stream is never serialized.
		/// </summary>
		[JsonProperty(PropertyName = "file", Required = Required.Default)]
		public PriraTor.Connectors.FinancialEdgeNxt.SkyApi.Shared.FileInfo File { get; set; }

	}
}
