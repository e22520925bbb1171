/*
 * Data-contract enum with two relationship kinds, RedactionOf and RelatedTo.
 */
using Interop.TRIMSDK;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[DataContract]
	public enum RelationshipType
	{
		[EnumMember]
		RedactionOf,
		[EnumMember]
		RelatedTo
	}
}
