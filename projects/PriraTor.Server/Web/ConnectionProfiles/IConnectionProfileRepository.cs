/*
 * An asynchronous store of connection profile configurations: get one by uid, list them all, or
 * update or delete a given profile, each call taking a cancellation token.
 */
using PriraTor.Configuration.Models;

namespace PriraTor.Server.Web.ConnectionProfiles
{
    public interface IConnectionProfileRepository
    {
        Task<ConnectionProfileConfiguration> GetByUidAsync(string uid, CancellationToken cancellation_token);

        Task<IReadOnlyList<ConnectionProfileConfiguration>> ListAllAsync(CancellationToken cancellation_token);

        Task UpdateAsync(ConnectionProfileConfiguration item, CancellationToken cancellation_token);

        Task DeleteAsync(ConnectionProfileConfiguration item, CancellationToken cancellation_token);
    }
}
