/*
 * Names the fields of an email address record, including its do-not-email, primary and inactive
 * flags.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    [Obfuscation(Exclude = true)]
    internal enum EmailAddressFields
    {
        Id,
        DoNotEmail,
        Primary,
        Inactive,
        Address,
        Type
    }
}
