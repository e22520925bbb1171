/*
 * Names the fields of a relationship, including reciprocal type, dates, organisation contact
 * details, and the spouse and primary business flags.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    internal enum RelationshipFields {
        Comment,
        DoNotReciprocate,
        End,
        IsOrganisationContact,
        IsPrimaryBusiness,
        IsSpouse,
        OrganisationContactType,
        Position,
        ReciprocalType,
        RelationId,
        Start,
        Type,
    }
}
