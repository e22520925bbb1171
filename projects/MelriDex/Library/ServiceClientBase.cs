/*
 * Wraps the generated SOAP client for one session. The constructor builds the binding and endpoint
 * from the session's base URL. EnsureAuthenticatedAsync logs in only when the session holds no
 * ticket and stores the returned ticket on the session. Dispose closes the channel, or aborts it
 * if it has faulted.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// The SOAP client of a session's server (its srv.asmx): logs the session in when it has no ticket, with the
    /// credentials provider's credentials or else the session's own.
    /// </summary>
    public abstract class ServiceClientBase : IDisposable
    {
        private const string SERVICE_PATH = "srv.asmx";

        protected ServiceClientBase(ILogger logger, ISession session, ICredentialsProvider credentials_provider)
        {
            // The logger and session are required; the credentials provider may be null, and then
            // the session's own user name and password are used.
            Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            Session = session ?? throw new ArgumentNullException(nameof(session));
            CredentialsProvider = credentials_provider;

            var url = session.Parameters.ServiceBaseUrl;
            // An https URL gets Transport security; any other scheme gets TransportCredentialOnly,
            // which carries HTTP authentication without TLS.
            var binding = new BasicHttpBinding(url.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly)
            {
                // File chunks travel base64 encoded in the messages.
                MaxReceivedMessageSize = int.MaxValue,
                ReaderQuotas = { MaxArrayLength = int.MaxValue, MaxStringContentLength = int.MaxValue }
            };
            // Only Windows log-in authenticates at the HTTP level; Credentials log-in sends the
            // user name and password inside the SOAP request.
            binding.Security.Transport.ClientCredentialType = session.Parameters.AuthenticationType == AuthenticationTypes.Windows ? HttpClientCredentialType.Windows : HttpClientCredentialType.None;
            Client = new WebServicesApi.srvSoapClient(binding, new EndpointAddress(url.AbsoluteUri.TrimEnd('/') + "/" + SERVICE_PATH));
        }

        public ILogger Logger { get; }

        public ISession Session { get; }

        public ICredentialsProvider CredentialsProvider { get; }

        internal WebServicesApi.srvSoapClient Client { get; }

        /// <summary>
        /// Logs the session in unless it already holds a ticket; Unauthorised when the server refuses the log-in.
        /// </summary>
        public async Task<ClientResult> EnsureAuthenticatedAsync()
        {
            // While a ticket is held, no log-in request is sent.
            if (Session.IsAuthenticated)
                return ClientResult.Ok();

            try
            {
                var parameters = Session.Parameters;
                XElement data;
                // The branches are tried in order: Windows, then the trusted password when an
                // impersonated user is set, then a plain user name and password.
                if (parameters.AuthenticationType == AuthenticationTypes.Windows)
                {
                    Logger.LogInformation("Logging in as the Windows user");
                    data = (await Client.AuthenticateWindowsUserAsync(new WebServicesApi.AuthenticateWindowsUserRequest()).ConfigureAwait(false)).AuthenticateWindowsUserResult;
                }
                else if (!string.IsNullOrEmpty(parameters.ImpersonateUser))
                {
                    Logger.LogInformation($"Logging in with the trusted password as '{parameters.ImpersonateUser}'");
                    data = (await Client.AuthenticateWithTrustedPasswordAsync(new WebServicesApi.AuthenticateWithTrustedPasswordRequest
                    {
                        TrustedPassword = parameters.Password,
                        ImpersonateUserName = parameters.ImpersonateUser
                    }).ConfigureAwait(false)).AuthenticateWithTrustedPasswordResult;
                }
                else
                {
                    // The provider's credentials win when it returns some; otherwise the session's
                    // stored user name and password are used.
                    var credentials = CredentialsProvider?.GetCredentials() ?? new NetworkCredential(parameters.UserName, parameters.Password);
                    Logger.LogInformation($"Logging in as '{credentials.UserName}'");
                    data = (await Client.AuthenticateUserAsync(new WebServicesApi.AuthenticateUserRequest
                    {
                        UID = credentials.UserName,
                        PWD = credentials.Password
                    }).ConfigureAwait(false)).AuthenticateUserResult;
                }

                // bool.Parse accepts "true" or "false" in any case; any other text, or a missing
                // attribute, throws and is reported as Error rather than Unauthorised.
                if (!bool.Parse(data.Attribute("success").Value))
                {
                    var error = data.Attribute("error").Value;
                    Logger.LogWarning("Log in failed: " + error);
                    // Dropping the ticket and the provider's credentials means the next attempt
                    // asks for credentials again instead of reusing the refused ones.
                    Session.Invalidate(CredentialsProvider);
                    return ClientResult.Unauthorised(error);
                }

                Session.AuthenticationTicket = data.Attribute("ticket").Value;
                return ClientResult.Ok();
            }
            catch (Exception ex)
            {
                // Network failures and SOAP faults end up here and return Error with the
                // exception's message.
                Logger.LogWarning(ex, ex.ToString());
                return ClientResult.Error(ex.Message);
            }
        }

        public void Dispose()
        {
            // A faulted channel cannot be closed, because Close throws on it, so it is aborted
            // instead.
            if (Client.State == CommunicationState.Faulted)
                Client.Abort();
            else
                Client.Close();
        }
    }
}
