/*
 * Carries the search types a connector offers. The constructors set either error messages, through
 * ActionResult, or SearchTypes, and the two Create methods are shorthands for the single-error and
 * success constructors.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Search;

/// <summary>Result of ISearch.GetSearchTypesAsync.</summary>
public class GetSearchTypesResult : ActionResult
{
    public GetSearchTypesResult(StatusCodes status, string error) : base(status, error)
    {
    }

    public GetSearchTypesResult(StatusCodes status, IEnumerable<string> errors) : base(status, errors)
    {
    }

    public GetSearchTypesResult(StatusCodes status, IEnumerable<SearchType> search_types) : base(status)
    {
        SearchTypes = search_types;
    }

    public IEnumerable<SearchType> SearchTypes { get; set; }

    public static GetSearchTypesResult Create(StatusCodes status, IEnumerable<SearchType> search_types) => new GetSearchTypesResult(status, search_types);

    /// <summary>
    /// A null error leaves Errors null, as ActionResult does.
    /// </summary>
    public static GetSearchTypesResult Create(StatusCodes status, string error) => new GetSearchTypesResult(status, error);
}
