/*
 * Time units for a range, serialized as XML under the root new_icon_range.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
	[XmlRoot("new_icon_range", Namespace="", IsNullable=false)]
	public enum NewIconRange {
		
		minutes,
		
		hours,
		
		days,
		
		weeks,
		
		months,
	}
}
