/*
 * Collects the parts of a query (filter, eager-load paths, ordering and paging) so that a subclass
 * can describe it in its constructor and a repository can read it back through ISpecification.
 */
using System.Linq.Expressions;

namespace PriraTor.Server.DocumentQueues.Domain.Specifications;

public abstract class BaseSpecification<T> : ISpecification<T>
{
    public List<Expression<Func<T, object>>> Includes { get; } = [];
    public List<string> IncludeStrings { get; } = [];

    protected BaseSpecification(Expression<Func<T, bool>> criteria)
    {
        Criteria = criteria;
    }

    public Expression<Func<T, bool>> Criteria { get; }

    /// <summary>
    /// Null unless a subclass sets it, so a reader must check it before use; null! only silences
    /// the nullability warning.
    /// </summary>
    public Expression<Func<T, object>> OrderBy { get; private set; } = null!;

    public Expression<Func<T, object>> OrderByDescending { get; private set; } = null!;

    public int Take { get; private set; }

    public int Skip { get; private set; }

    /// <summary>
    /// Set only by ApplyPaging; until then Skip and Take are both 0 and do not describe a page.
    /// </summary>
    public bool IsPagingEnabled { get; private set; }

    protected virtual void AddInclude(Expression<Func<T, object>> include_expression)
    {
        Includes.Add(include_expression);
    }

    protected virtual void AddInclude(string include_string)
    {
        IncludeStrings.Add(include_string);
    }

    protected virtual void ApplyPaging(int skip, int take)
    {
        Skip = skip;
        Take = take;
        IsPagingEnabled = true;
    }

    protected virtual void ApplyOrderBy(Expression<Func<T, object>> order_by_expression)
    {
        OrderBy = order_by_expression;
    }

    protected virtual void ApplyOrderByDescending(Expression<Func<T, object>> order_by_descending_expression)
    {
        OrderByDescending = order_by_descending_expression;
    }
}
