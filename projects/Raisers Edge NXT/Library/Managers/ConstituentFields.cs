/*
 * Names the constituent fields the managers handle: identifiers, name parts, personal details,
 * deceased status and type, plus a single email address and postal code.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    [Obfuscation(Exclude = true)]
    internal enum ConstituentFields
    {
        Id,
        LookupId,
        FirstName,
        MiddleName,
        LastName,
        PreferredName,
        OrganisationName,
        Gender,
        BirthDate,
        MaritalStatus,
        Title,
        Title2,
        Suffix,
        Suffix2,
        Deceased,
        DeceasedDate,
        Type,
        EmailAddress,
        PostalCode
    }
}
