/*
 * Column layout presets, serialized under the XML root column_preset; @default escapes the
 * keyword.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
	[XmlRoot("column_preset", Namespace="", IsNullable=false)]
	public enum ColumnPreset {
		
		@default,
		
		email,
		
		custom,
	}
}
