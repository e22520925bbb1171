/*
 * Lists, alphabetically, the work order fields a search can name; End and EndTime, like Start and
 * StartTime, are separate members.
 */
namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.Fields
{
    /// <summary>The searchable fields that WorkOrderSearchApiFieldsMapper maps to service names.</summary>
    public enum WorkOrderFields
    {
        /// <summary>
        /// Implicit values run from AllocationId 0 to WorkOrderType 27, so inserting a member
        /// renumbers each one after it.
        /// </summary>
        AllocationId,
        AssignedId,
        AttachmentId,
        CostTaxTotal,
        CostTotal,
        CreatedAt,
        CreatedBy,
        Description,
        End,
        EndTime,
        IncludesTax,
        JobId,
        Label,
        LabourCostTotal,
        LabourSellTotal,
        MaterialCostTotal,
        MaterialSellTotal,
        RemainingValue,
        SellTaxTotal,
        SellTotal,
        Start,
        StartTime,
        Tax,
        UpdatedAt,
        UpdatedBy,
        Version,
        WorkOrderStatus,
        WorkOrderType
    }
}
