
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Caching
{
    /// <summary>What a cache file keeps: objects by id and result sets by key, until the expiration time.</summary>
    internal class ObjectCacheStorageModel<T>
    {
        public ConnectionInfoModel ConnectionInfo { get; set; }
        public DateTimeOffset ExpirationTime { get; set; }
        public Dictionary<string, T> Objects { get; set; }
        public Dictionary<string, IReadOnlyList<T>> ResultSets { get; set; }
    }
}
