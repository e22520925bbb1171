// Stands in for VelviNix.FinancialsApis.Search.ISearchElement<T>: the criteria of a list search, each field an exact
// match, and the server's filter expression.
using System.Collections.Generic;

namespace VelviNix.FinancialsApis.Search
{
    public interface ISearchElement<T>
    {
        IReadOnlyDictionary<T, string> Values { get; }

        string FilterExpression { get; }
    }
}
