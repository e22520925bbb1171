/*
 * Wraps a list for a JSON answer; the constructor copies the given items into a new list.
 */
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Server.Api.Contracts.Responses;

public class ApiCollectionResponse<T>
{
    public ApiCollectionResponse(IEnumerable<T> items)
    {
        Items = items.ToList();
    }

    public IList<T> Items { get; }
}
