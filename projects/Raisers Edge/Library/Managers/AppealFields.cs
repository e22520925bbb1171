/*
 * Names the fields of an appeal entry, from appeal and package identifiers to response and total
 * given.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal enum AppealFields
    {
        AppealId,
        Comments,
        Date,
        FinderNumber,
        MailingId,
        MarketingSegment,
        MarketingSourceCode,
        PackageId,
        Response,
        TotalGiven,
    }
}
