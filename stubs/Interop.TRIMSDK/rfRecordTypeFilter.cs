// Stands in for the rfRecordTypeFilter enum of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the values 104 uses.
namespace Interop.TRIMSDK
{
    public enum rfRecordTypeFilter
    {
        rfAll,
        rfAllForCreate,
        rfElectronicForCreate,
        rfFolderToCreate,
        rfFolderToCreateElectronic,
    }
}
