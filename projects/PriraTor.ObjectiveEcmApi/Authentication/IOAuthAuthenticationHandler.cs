using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Authentication
{
    /// <summary>Gives the bearer token the client signs its requests with.</summary>
    public interface IOAuthAuthenticationHandler
    {
        bool CanBeInvalidated { get; }
        Task<string?> GetAccessTokenAsync(CancellationToken cancellation_token = default);
        Task InvalidateAsync(CancellationToken cancellation_token = default);
    }
}
