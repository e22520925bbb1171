namespace PriraTor.Integrations.UI.Wpf.SearchWindow
{
    /// <summary>
    /// A search service that searches a local copy of the data, which the user can refresh.
    /// </summary>
    public interface ICachingSearchService<TEntity> : ISearchService<TEntity>
    {
        Task RefreshCache(CancellationToken cancellation_token);
    }
}
