// Stands in for VelviNix.FinancialsApis.IPurchaseOrderDissectionDetails: a record of the PurchaseOrderDissection list.
namespace VelviNix.FinancialsApis
{
    public interface IPurchaseOrderDissectionDetails
    {
        string OrderNumber { get; }
    }
}
