// Stands in for the RecLocation interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface RecLocation
    {
        rlRecordLocationType RecLocType { get; }
        ctContactType SubType { get; }
        Location Location { get; }
    }
}
