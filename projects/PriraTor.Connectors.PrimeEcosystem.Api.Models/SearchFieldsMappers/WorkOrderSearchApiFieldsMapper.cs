/*
 * Maps a work-order field enum value to the key the API's search uses. All keys are flat camelCase
 * names covering scheduling, cost and sell totals split into labour and material parts, tax and
 * audit stamps. Like the other mappers, it is stateless and throws for any value with no case.
 */
using PriraTor.Connectors.PrimeEcosystem.Api.Models.Fields;
using System;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.SearchFieldsMappers
{
    public class WorkOrderSearchApiFieldsMapper : ISearchApiFieldsMapper<WorkOrderFields>
    {
        public string Map(WorkOrderFields field)
        {
            switch (field)
            {
                case WorkOrderFields.AllocationId:
                    return "allocationId";
                case WorkOrderFields.AssignedId:
                    return "assignedId";
                case WorkOrderFields.AttachmentId:
                    return "attachmentId";
                case WorkOrderFields.CostTaxTotal:
                    return "costTaxTotal";
                case WorkOrderFields.CostTotal:
                    return "costTotal";
                case WorkOrderFields.CreatedAt:
                    return "createdAt";
                case WorkOrderFields.CreatedBy:
                    return "createdBy";
                case WorkOrderFields.Description:
                    return "description";
                // End and EndTime, like Start and StartTime below, map to separate keys (end and
                // endTime), and neither stands in for the other here.
                case WorkOrderFields.End:
                    return "end";
                case WorkOrderFields.EndTime:
                    return "endTime";
                case WorkOrderFields.IncludesTax:
                    return "includesTax";
                case WorkOrderFields.JobId:
                    return "jobId";
                case WorkOrderFields.Label:
                    return "label";
                // Cost and sell totals are kept apart for both labour and material, giving four
                // keys. Overall CostTotal and SellTotal have their own keys, along with separate
                // cost and sell tax totals.
                case WorkOrderFields.LabourCostTotal:
                    return "labourCostTotal";
                case WorkOrderFields.LabourSellTotal:
                    return "labourSellTotal";
                case WorkOrderFields.MaterialCostTotal:
                    return "materialCostTotal";
                case WorkOrderFields.MaterialSellTotal:
                    return "materialSellTotal";
                case WorkOrderFields.RemainingValue:
                    return "remainingValue";
                case WorkOrderFields.SellTaxTotal:
                    return "sellTaxTotal";
                case WorkOrderFields.SellTotal:
                    return "sellTotal";
                case WorkOrderFields.Start:
                    return "start";
                case WorkOrderFields.StartTime:
                    return "startTime";
                case WorkOrderFields.Tax:
                    return "tax";
                case WorkOrderFields.UpdatedAt:
                    return "updatedAt";
                case WorkOrderFields.UpdatedBy:
                    return "updatedBy";
                case WorkOrderFields.Version:
                    return "version";
                case WorkOrderFields.WorkOrderStatus:
                    return "workOrderStatus";
                case WorkOrderFields.WorkOrderType:
                    return "workOrderType";
            }
            // Reached only when the switch returns nothing. A value cast from a number with no
            // named member appears by that number in the message.
            throw new Exception(string.Format("Unsupported Work Order field '{0}'", field));
        }
    }
}
