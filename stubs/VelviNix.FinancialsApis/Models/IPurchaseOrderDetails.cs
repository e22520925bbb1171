// Stands in for VelviNix.FinancialsApis.IPurchaseOrderDetails: a record of the PurchaseOrder list.
namespace VelviNix.FinancialsApis
{
    public interface IPurchaseOrderDetails
    {
        string OrderNumber { get; }
    }
}
