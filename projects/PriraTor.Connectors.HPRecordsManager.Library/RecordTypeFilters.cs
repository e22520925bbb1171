/*
 * Data-contract enum filtering record types to document or container types.
 */
using Interop.TRIMSDK;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    [DataContract]
    public enum RecordTypeFilters
    {
        [EnumMember]
        DocumentTypes,
        [EnumMember]
        ContainerTypes,
    }
}
