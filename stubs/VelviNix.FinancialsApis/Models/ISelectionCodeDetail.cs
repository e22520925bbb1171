// Stands in for VelviNix.FinancialsApis.ISelectionCodeDetail: a record of the SelectionCode list.
namespace VelviNix.FinancialsApis
{
    public interface ISelectionCodeDetail
    {
        string Description { get; }
    }
}
