/*
 * Listing or thumbnail view format, serialized under the XML root view_format.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
	[XmlRoot("view_format", Namespace="", IsNullable=false)]
	public enum ViewFormat {
		
		listing,
		
		thumbnail,
	}
}
