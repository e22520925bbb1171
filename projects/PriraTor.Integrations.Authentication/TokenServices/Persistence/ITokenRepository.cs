using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Integrations.TokenServices.Persistence;

/// <summary>Where the tokens are stored, by requesting user and integration id.</summary>
public interface ITokenRepository
{
    /// <summary>Null when none is stored.</summary>
    Task<string> GetTokenAsync(string requesting_user, string integration_id, CancellationToken cancellation_token);

    Task SaveTokenAsync(string requesting_user, string integration_id, string value, CancellationToken cancellation_token);

    Task DeleteTokenAsync(string requesting_user, string integration_id, CancellationToken cancellation_token);
}
