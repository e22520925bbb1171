/*
 * Declares the WCF contract for signing in with a name and password, asking when a session
 * expires, and impersonating a user.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.AuthenticationV100
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:Core.service.livelink.alravia.com")]
    internal interface Authentication
    {
        /// <summary>
        /// AuthenticateUser takes plain parameters. The other two operations take message
        /// contracts, which let the token travel as a SOAP header.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:Core.service.livelink.alravia.com/AuthenticateUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string AuthenticateUser(string userName, string userPassword);

        [System.ServiceModel.OperationContractAttribute(Action="urn:Core.service.livelink.alravia.com/GetSessionExpirationDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSessionExpirationDateResponse GetSessionExpirationDate(GetSessionExpirationDateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:Core.service.livelink.alravia.com/ImpersonateUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ImpersonateUserResponse ImpersonateUser(ImpersonateUserRequest request);
    }
}
