/*
 * Data-contract enum naming the And and Or operators.
 */
using Interop.TRIMSDK;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    [DataContract]
    public enum LogicalOperators
    {
        [EnumMember]
        And,
        [EnumMember]
        Or
    }
}
