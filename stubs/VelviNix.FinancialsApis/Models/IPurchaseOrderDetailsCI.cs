// Stands in for VelviNix.FinancialsApis.IPurchaseOrderDetailsCI: a record of the PurchaseOrderCI list.
namespace VelviNix.FinancialsApis
{
    public interface IPurchaseOrderDetailsCI
    {
        string OrderNumber { get; }
    }
}
