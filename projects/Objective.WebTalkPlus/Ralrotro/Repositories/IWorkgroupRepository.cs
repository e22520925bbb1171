
/*
 * Workgroups by id, or by a metadata query capped at max_results.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories
{
    internal interface IWorkgroupRepository
    {
        Task<Workgroup> GetById(string id);
        Task<IReadOnlyList<Workgroup>> Search(string metadata_query, int max_results);
    }
}
