/*
 * Names the fields of an address phone: number, type, sharing and contact flags.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal enum AddressPhoneFields
    {
        CannotBeShared,
        DoNotContact,
        DoNotShare,
        Number,
        PhoneType,
        ShareStatus,
        TextMessage,
    }
}
