/*
 * Four security-clearance operations over a ClientBase channel, each built the same way. Each
 * operation puts the caller's token header and arguments into a request message and sends it
 * through Common.ServiceCall.Run. It then hands the reply's token back through the ref argument
 * and returns the result field from the reply body. SecurityClearanceHandler passes a fresh header
 * to each call, so whatever is written back is dropped once the call returns.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.SecurityClearanceV100
{
    /// <summary>
    /// Calls the security-clearance operations the connector uses.
    /// A reply without a token header keeps the token the call was made with (Mono's XmlSerializer formatter
    /// reads no reply headers).
    /// </summary>
    internal class RMSecManagementClient : System.ServiceModel.ClientBase<RMSecManagement>
    {
        public RMSecManagementClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Returns the levels for userID as the reply holds them; a missing result reaches the
        /// caller unchanged.
        /// </summary>
        public RMSecLevelInfo[] GetUserSec(ref OTAuthentication OTAuthentication, int userID)
        {
            var request = new GetUserSecRequest { OTAuthentication = OTAuthentication, userID = userID };
            var retVal = Common.ServiceCall.Run(() => Channel.GetUserSec(request));
            // The ?? keeps the sent token when the reply has no header, so the ref argument never
            // becomes null.
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetUserSecResult;
        }

        public RMSecSuppMarkInfo[] GetUserSuppMarks(ref OTAuthentication OTAuthentication, int userID)
        {
            var request = new GetUserSuppMarksRequest { OTAuthentication = OTAuthentication, userID = userID };
            var retVal = Common.ServiceCall.Run(() => Channel.GetUserSuppMarks(request));
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetUserSuppMarksResult;
        }

        public bool SetItemSec(ref OTAuthentication OTAuthentication, int nodeID, int secLevel)
        {
            var request = new SetItemSecRequest { OTAuthentication = OTAuthentication, nodeID = nodeID, secLevel = secLevel };
            var retVal = Common.ServiceCall.Run(() => Channel.SetItemSec(request));
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.SetItemSecResult;
        }

        /// <summary>
        /// suppMarks goes into the body as given, whether null or empty.
        /// </summary>
        public bool SetItemSuppMarks(ref OTAuthentication OTAuthentication, int nodeID, string[] suppMarks)
        {
            var request = new SetItemSuppMarksRequest { OTAuthentication = OTAuthentication, nodeID = nodeID, suppMarks = suppMarks };
            var retVal = Common.ServiceCall.Run(() => Channel.SetItemSuppMarks(request));
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.SetItemSuppMarksResult;
        }
    }
}
