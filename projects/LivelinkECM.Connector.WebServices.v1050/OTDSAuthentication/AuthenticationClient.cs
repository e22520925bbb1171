namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication
{
    /// <summary>
    /// Signs in at AlraVia Directory Services; its token is then exchanged at the content server.
    /// A reply without a token header keeps the token the call was made with (Mono's XmlSerializer formatter
    /// reads no reply headers).
    /// </summary>
    internal class AuthenticationClient : System.ServiceModel.ClientBase<Authentication>
    {
        public AuthenticationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public string Authenticate(ref OTAuthentication OTAuthentication, string user_name, string password)
        {
            var request = new AuthenticateRequest { OTAuthentication = OTAuthentication, user_name = user_name, password = password };
            var retVal = Common.ServiceCall.Run(() => Channel.Authenticate(request));
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.AuthenticateResult;
        }
    }
}
