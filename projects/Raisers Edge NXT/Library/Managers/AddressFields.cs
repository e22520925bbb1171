/*
 * Names the fields of an address record, covering identity and status, lines and region, dates,
 * and mailing flags.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    [Obfuscation(Exclude = true)]
    internal enum AddressFields
    {
        Id,
        Inactive,
        AddressLines,
        City,
        Country,
        County,
        Start,
        End,
        PostalCode,
        Preferred,
        DoNotMail,
        SeasonalEnd,
        SeasonalStart,
        State,
        Suburb,
        Type
    }
}
