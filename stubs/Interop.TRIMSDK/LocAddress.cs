// Stands in for the LocAddress interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface LocAddress
    {
        atAddressTypes AddressType { get; set; }
        string AddressLines { get; set; }
        string Suburb { get; set; }
        string City { get; set; }
        string State { get; set; }
        string Postcode { get; set; }
        string Country { get; set; }
    }
}
