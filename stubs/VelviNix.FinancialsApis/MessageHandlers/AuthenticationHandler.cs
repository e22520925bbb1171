// Stands in for VelviNix.FinancialsApis.MessageHandlers.AuthenticationHandler: the message handler that signs each
// request of the client; without an inner handler it sends over a new HttpClientHandler.
using System.Net.Http;

namespace VelviNix.FinancialsApis.MessageHandlers
{
    public abstract class AuthenticationHandler : DelegatingHandler
    {
        protected AuthenticationHandler() : base(new HttpClientHandler())
        {
        }
    }
}
