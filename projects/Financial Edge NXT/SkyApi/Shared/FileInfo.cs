/*
 * Serializable file description whose JSON names match its property names. InputStream is marked
 * JsonIgnore, so only length, content type and file name travel in JSON.
 */
using System;
using Newtonsoft.Json;
using System.IO;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.Shared
{
	[Serializable]
	public class FileInfo
	{
		[JsonProperty(PropertyName = "ContentLength", Required = Required.Default)]
		public int ContentLength { get; set; }

		[JsonProperty(PropertyName = "ContentType", Required = Required.Default)]
		public string ContentType { get; set; }

		[JsonProperty(PropertyName = "FileName", Required = Required.Default)]
		public string FileName { get; set; }

		[JsonIgnore]
		public Stream InputStream { get; set; }
	}
}
