/*
 * Names the fields of an action record that the managers work with. Id comes first and the rest
 * follow in alphabetical order.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    [Obfuscation(Exclude = true)]
    internal enum ActionFields
    {
        Id,
        Category,
        Completed,
        CompletedDate,
        Date,
        Description,
        Direction,
        EndTime,
        Fundraisers,
        Location,
        OpportunityId,
        Outcome,
        Priority,
        StartTime,
        Status,
        Summary,
        Type
    }
}
