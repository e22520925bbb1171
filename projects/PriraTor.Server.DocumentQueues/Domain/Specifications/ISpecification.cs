/*
 * Read-only view of a query description: a filter, includes as expressions or as dotted strings,
 * an ascending or a descending ordering, and Skip and Take flagged by IsPagingEnabled.
 */
using System.Linq.Expressions;

namespace PriraTor.Server.DocumentQueues.Domain.Specifications;

public interface ISpecification<T>
{
    Expression<Func<T, bool>> Criteria { get; }
    List<Expression<Func<T, object>>> Includes { get; }
    List<string> IncludeStrings { get; }
    Expression<Func<T, object>> OrderBy { get; }
    Expression<Func<T, object>> OrderByDescending { get; }
    int Take { get; }
    int Skip { get; }
    bool IsPagingEnabled { get; }
}
