/*
 * Names the fields of a phone record. It mirrors EmailAddressFields, with Number and DoNotCall in
 * place of Address and DoNotEmail.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    [Obfuscation(Exclude = true)]
    internal enum PhoneFields
    {
        Id,
        DoNotCall,
        Primary,
        Inactive,
        Number,
        Type
    }
}
