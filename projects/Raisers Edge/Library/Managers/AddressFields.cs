/*
 * Names the fields of an address, including copy and clear options alongside the location values
 * such as city, post code, region and country.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal enum AddressFields
    {
        AddressBlock,
        City,
        ClearAllFields,
        CopyFromPreferredAddress,
        CopyPreferredAddressAttributes,
        CopyPreferredAddressPhones,
        Country,
        County,
        DateFrom,
        DateTo,
        DpBarcode,
        Dpc,
        InfoSource,
        Lot,
        NzCity,
        PostCode,
        Preferred,
        Region,
        SendMail,
        State,
        Suburb,
        Type,
    }
}
