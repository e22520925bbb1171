/*
 * Implements the authentication contract over a ClientBase channel. Every call runs through
 * ServiceCall.Run. The explicit members send the message contracts. The public ref overloads build
 * a request around the caller's token, call the explicit member and copy the reply's token back
 * into the caller's variable.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.AuthenticationV100
{
    /// <summary>
    /// Signs in, and tells when the session ends.
    /// A reply without a token header keeps the token the call was made with (Mono's XmlSerializer formatter
    /// reads no reply headers).
    /// </summary>
    internal class AuthenticationClient : System.ServiceModel.ClientBase<Authentication>, Authentication
    {
        /// <summary>
        /// The binding and address go straight to ClientBase, which opens the channel.
        /// </summary>
        public AuthenticationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public string AuthenticateUser(string userName, string userPassword)
        {
            // Neither a token nor a header is passed here; the service's string reply is returned
            // as is.
            return Common.ServiceCall.Run(() => Channel.AuthenticateUser(userName, userPassword));
        }

        GetSessionExpirationDateResponse Authentication.GetSessionExpirationDate(GetSessionExpirationDateRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetSessionExpirationDate(request));
        }

        public System.DateTime GetSessionExpirationDate(ref OTAuthentication OTAuthentication)
        {
            // The cast to Authentication picks the explicit member, not this overload of the same
            // name, so the call passes through ServiceCall.Run.
            var retVal = ((Authentication)this).GetSessionExpirationDate(new GetSessionExpirationDateRequest { OTAuthentication = OTAuthentication });
            // A null header leaves the caller's variable unchanged, so the next call reuses the
            // token it sent this time.
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetSessionExpirationDateResult;
        }

        ImpersonateUserResponse Authentication.ImpersonateUser(ImpersonateUserRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.ImpersonateUser(request));
        }

        public string ImpersonateUser(ref OTAuthentication OTAuthentication, string userName)
        {
            // The token goes in the header and the name goes in the body.
            var retVal = ((Authentication)this).ImpersonateUser(new ImpersonateUserRequest { OTAuthentication = OTAuthentication, userName = userName });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.ImpersonateUserResult;
        }
    }
}
