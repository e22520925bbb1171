// Stands in for the dxRecordAccess enum of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the values 104 uses.
namespace Interop.TRIMSDK
{
    public enum dxRecordAccess
    {
        dxViewDocument,
        dxViewRecord,
        dxUpdateDocument,
        dxUpdateMetadata,
        dxModifyAccess,
        dxDeleteRecord,
    }
}
