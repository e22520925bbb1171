namespace PriraTor.IntegrationServices.Contracts.V1.Models.Types
{
    /// <summary>Type of a node property column (the values of the connector SDK's node property types).</summary>
    public enum PropertyTypes
    {
        Unknown,
        String,
        Integer,
        Int32 = Integer,
        Int64,
        Float,
        Boolean,
        Date,
        DateTime
    }
}
