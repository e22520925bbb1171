/*
 * Enumerates value and modifier types for search variables; ValueTypes members carry explicit
 * serialised names.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
    [DataContract]
    public enum ValueTypes
    {
        [EnumMember(Value = "Date")]
        Date,
        
        [EnumMember(Value = "DateTime")]
        DateTime
    }

    public enum ModifierTypes
    {
        BeforeSearch,
        AfterSearch
    }
}
