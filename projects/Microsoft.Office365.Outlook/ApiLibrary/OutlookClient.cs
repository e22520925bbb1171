using Microsoft.Extensions.Logging;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary
{
    /// <summary>
    /// Microsoft Graph's mail API, signed in through the runtime's OAuth 2 handler.
    /// </summary>
    internal class OutlookClient
    {
        private readonly ILogger _logger;
        private readonly IOAuth2AuthenticationHandler _authentication;

        public OutlookClient(ILogger logger, IOAuth2AuthenticationHandler authentication)
        {
            _logger = logger;
            _authentication = authentication;
        }

        /// <summary>
        /// The mailbox of that user id or principal name; none (empty) is the signed-in user's own.
        /// </summary>
        public OutlookMailboxClient GetMailboxClient(string mailbox)
        {
            return new OutlookMailboxClient(_logger, _authentication, mailbox);
        }
    }
}
