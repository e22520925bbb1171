// Stands in for the IClassifications interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface IClassifications
    {
        void SetPurposeFilter(cpClassificationPurpose purpose, RecordType record_type);
        void SelectAll();
        void SelectTopLevels();
        Classification ChooseOneUI(int parent_window);
    }
}
