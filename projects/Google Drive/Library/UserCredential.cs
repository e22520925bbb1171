/*
 * Connects the Google API HTTP client to the OAuth session. Initialize registers this object both
 * as an execute interceptor, so each request gets a bearer token from Session, and as an
 * unsuccessful-response handler. On a 401 the session is invalidated, and then the handler either
 * throws DriveClientException or returns true so the Google message handler retries the request.
 * The interceptor runs again on that retry and fetches the token anew.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.OAuth;
using Google.Apis.Http;

namespace PriraTor.Connectors.Google.Drive.Library
{
    /// <summary>
    /// Credential used by Google API for OAuth authentication
    /// </summary>
    class UserCredential : IConfigurableHttpClientInitializer, IHttpExecuteInterceptor, IHttpUnsuccessfulResponseHandler
    {
        /// <summary/>
        public bool RethrowAuthExceptions { get; private set; }
        
        /// <summary/>
        public ISession Session { get; private set; }

        /// <summary/>
        public UserCredential(ISession session, bool rethrow_auth_exceptions = false)
        {
            Session = session;
            RethrowAuthExceptions = rethrow_auth_exceptions;
        }

        /// <summary/>
        public void Initialize(ConfigurableHttpClient httpClient)
        {
            httpClient.MessageHandler.AddExecuteInterceptor(this);
            httpClient.MessageHandler.AddUnsuccessfulResponseHandler(this);
        }

        /// <summary/>
        public async Task<bool> HandleResponseAsync(HandleUnsuccessfulResponseArgs args)
        {
            if (args.Response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Runs before the rethrow check, so the session is invalidated in both branches.
                Session.Invalidate();

                if (RethrowAuthExceptions)
                {
                    // Null response data makes DriveClientException keep "Unauthorised" as its
                    // message.
                    throw new DriveClientException("Unauthorised", HttpStatusCode.Unauthorized, null, null);
                }
                else
                {
                    return true;
                }
            }
            // Any other status is left to other handlers, and this one asks for no retry.
            return false;
        }

        /// <summary/>
        public async Task InterceptAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Called for every attempt, including retries after a 401, so each attempt sends
            // whatever token the session returns at that moment.
            string token = await Session.GetTokenAsync().ConfigureAwait(false);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }
    }
}
