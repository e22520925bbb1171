// Stands in for DotCMIS.Enums (not served): the CMIS property types and the relationship flag of an operation context.
namespace DotCMIS.Enums
{
    public enum PropertyType
    {
        Boolean,
        Id,
        Integer,
        DateTime,
        Decimal,
        Html,
        String,
        Uri
    }

    public enum IncludeRelationshipsFlag
    {
        None
    }
}
