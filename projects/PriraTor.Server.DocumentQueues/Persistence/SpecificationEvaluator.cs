/*
 * Applies a specification's parts to an EF Core query one after another and returns the composed
 * IQueryable without running it.
 */
using Microsoft.EntityFrameworkCore;
using PriraTor.Server.DocumentQueues.Domain.Specifications;

namespace PriraTor.Server.DocumentQueues.Persistence;

/// <summary>
/// Turns a specification into a query: its criteria, includes, ordering and paging, in that order.
/// </summary>
internal static class SpecificationEvaluator<T> where T : class
{
    public static IQueryable<T> GetQuery(IQueryable<T> input_query, ISpecification<T> specification)
    {
        var query = input_query;

        if (specification.Criteria is not null)
        {
            query = query.Where(specification.Criteria);
        }

        // Each include is chained onto the query built so far; the expression includes come before
        // the string-path ones.
        query = specification.Includes.Aggregate(query, (current, include) => current.Include(include));
        query = specification.IncludeStrings.Aggregate(query, (current, include) => current.Include(include));

        // OrderBy wins when both orderings are set; OrderByDescending is used only when OrderBy is
        // null.
        if (specification.OrderBy is not null)
        {
            query = query.OrderBy(specification.OrderBy);
        }
        else if (specification.OrderByDescending is not null)
        {
            query = query.OrderByDescending(specification.OrderByDescending);
        }

        if (specification.IsPagingEnabled)
        {
            // Paging comes after ordering, so Skip and Take act on the sorted rows: with Skip 20
            // and Take 10, rows 21 to 30 come back.
            query = query.Skip(specification.Skip).Take(specification.Take);
        }

        return query;
    }
}
