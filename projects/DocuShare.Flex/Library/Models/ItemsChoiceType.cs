/*
 * Lists XML element names as enum members without an XmlRoot; @default escapes the C# keyword.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
	public enum ItemsChoiceType {
		
		applicationData,
		
		auditReportable,
		
		capabilities,
		
		@default,
		
		help,
		
		label,
		
		readRestrictions,
		
		type,
		
		writeRestrictions,
	}
}
