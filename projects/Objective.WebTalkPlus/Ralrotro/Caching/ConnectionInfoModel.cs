
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Caching
{
    /// <summary>The connection a cache file was filled from; a file from another connection is dropped.</summary>
    internal record ConnectionInfoModel(Uri ServerUrl, string UserId);
}
