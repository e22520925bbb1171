// Stands in for the rrRecordRelationship enum of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the values 104 uses.
namespace Interop.TRIMSDK
{
    public enum rrRecordRelationship
    {
        rrIsRelatedTo,
        rrIsAltIn,
        rrIsAttachmentOf,
        rrRedactionOf,
        rrCustom1,
    }
}
