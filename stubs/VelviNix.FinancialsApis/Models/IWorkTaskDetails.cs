// Stands in for VelviNix.FinancialsApis.IWorkTaskDetails: a record of the WorkTask list.
namespace VelviNix.FinancialsApis
{
    public interface IWorkTaskDetails
    {
        string TaskNumber { get; }
    }
}
