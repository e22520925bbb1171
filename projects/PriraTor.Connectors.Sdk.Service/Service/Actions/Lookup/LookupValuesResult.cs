/*
 * Carries lookup output. The error constructors pass status and messages to ActionResult, and the
 * third sets Values, the name/value pairs to offer.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Lookup;

/// <summary>Result of ILookup.LookupValuesAsync.</summary>
public class LookupValuesResult : ActionResult
{
    public LookupValuesResult(StatusCodes status, string error) : base(status, error)
    {
    }

    public LookupValuesResult(StatusCodes status, IEnumerable<string> errors) : base(status, errors)
    {
    }

    /// <summary>
    /// Values keeps the given sequence reference as is, without copying it.
    /// </summary>
    public LookupValuesResult(StatusCodes status, IEnumerable<ILookupValue> values) : base(status)
    {
        Values = values;
    }

    public IEnumerable<ILookupValue> Values { get; set; }
}
