namespace PriraTor.Integrations.UI.Wpf.SearchWindow
{
    /// <summary>
    /// What the search window searches: the fields it offers and the search on them.
    /// </summary>
    public interface ISearchService<TEntity>
    {
        IReadOnlyList<SearchableField> SearchableFields { get; }

        /// <summary>
        /// True when the service shows a filtered part of the data.
        /// </summary>
        bool HasFilterApplied { get; }

        Task<IEnumerable<TEntity>> Search(IEnumerable<FieldSearchCondition> conditions, CancellationToken cancellation_token);
    }
}
