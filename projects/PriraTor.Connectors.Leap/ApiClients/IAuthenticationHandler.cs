using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Leap.ApiClients
{
    /// <summary>
    /// Supplies the access token (a JWT) that LeapClient reads the session ids from.
    /// </summary>
    public interface IAuthenticationHandler
    {
        Task<string> GetTokenAsync(CancellationToken cancellation_token);
    }
}
