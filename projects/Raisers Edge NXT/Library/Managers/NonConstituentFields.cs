/*
 * Names the personal fields of a non-constituent. Unlike ConstituentFields it has no Id, LookupId,
 * email or postal code, and it adds FormerName.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    public enum NonConstituentFields {
        BirthDate,
        Deceased,
        DeceasedDate,
        FirstName,
        FormerName,
        Gender,
        LastName,
        MiddleName,
        PreferredName,
        Suffix,
        Suffix2,
        Title,
        Title2,
        Type,
    }
}
