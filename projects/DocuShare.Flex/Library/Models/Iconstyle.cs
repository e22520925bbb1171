/*
 * Small or large icon style, serialized under the XML root iconstyle.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
	[XmlRoot("iconstyle", Namespace="", IsNullable=false)]
	public enum Iconstyle {
		
		icon_small,
		
		icon_large,
	}
}
