// Stands in for the ILocations interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface ILocations
    {
        void SetStatusFilter(bool active, bool inactive, bool internal_locations, bool external_locations, bool both);
    }
}
