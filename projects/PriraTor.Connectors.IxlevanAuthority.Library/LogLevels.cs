/*
 * Severity levels, each a data contract member so it serializes, running from a to-do marker
 * through errors and warnings to detail.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxlevanAuthority.Library
{
    [DataContract]
    public enum LogLevels
    {
        [EnumMember]
        TodoItem,
        [EnumMember]
        ErrorSevere,
        [EnumMember]
        WarnSevere,
        [EnumMember]
        WarnNormal,
        [EnumMember]
        InfoNormal,
        [EnumMember]
        InfoDetail
    }
}
