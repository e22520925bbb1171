/*
 * Enumerates two attachment kinds, whose serialized names come from the EnumMember values Link and
 * Physical.
 */
namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.Models.AccountsPayable
{
    public enum AttachmentType
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Link")]
        Link = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Physical")]
        Physical = 1,
    }
}
