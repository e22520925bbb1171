// Stands in for VelviNix.FinancialsApis.IChartAccountDetails: a record of the Supplier list.
namespace VelviNix.FinancialsApis
{
    public interface IChartAccountDetails
    {
        string AccountNumber { get; }
        string Description { get; }
    }
}
