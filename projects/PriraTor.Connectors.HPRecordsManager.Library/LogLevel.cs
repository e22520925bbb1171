using Interop.TRIMSDK;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    [DataContract]
    public enum LogLevel
    {
        [EnumMember]
        TodoItem = 0,
        [EnumMember]
        ErrorSevere = 1,
        [EnumMember]
        WarnSevere = 2,
        [EnumMember]
        WarnNormal = 3,
        [EnumMember]
        InfoNormal = 4,
        [EnumMember]
        InfoDetail = 5
    }
}
