// Stands in for VelviNix.FinancialsApis.IComponentChartDetails: a record of the ComponentChart list.
namespace VelviNix.FinancialsApis
{
    public interface IComponentChartDetails
    {
        string AccountName { get; }
    }
}
