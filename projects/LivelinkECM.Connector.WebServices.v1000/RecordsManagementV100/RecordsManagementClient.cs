/*
 * Four records-management operations wrapped around a ClientBase channel, all following the same
 * three steps. Each operation builds a request message that holds the caller's token header and
 * arguments, and sends it through Common.ServiceCall.Run. It then writes the reply's token back
 * into the caller's ref argument and returns the result field of the reply body. Because the
 * caller passes the token by ref, it can send the returned token with its next call.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100
{
    /// <summary>
    /// Calls the records-management operations the connector uses.
    /// A reply without a token header keeps the token the call was made with (Mono's XmlSerializer formatter
    /// reads no reply headers).
    /// </summary>
    internal class RecordsManagementClient : System.ServiceModel.ClientBase<RecordsManagement>
    {
        public RecordsManagementClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Sends classID, AdditionalInfo and secClassIDs for nodeID exactly as given and returns
        /// the server's boolean result.
        /// </summary>
        public bool RMApplyClassification(ref OTAuthentication OTAuthentication, int nodeID, int classID, RMAdditionalInfo AdditionalInfo, int[] secClassIDs)
        {
            var request = new RMApplyClassificationRequest { OTAuthentication = OTAuthentication, nodeID = nodeID, classID = classID, AdditionalInfo = AdditionalInfo, secClassIDs = secClassIDs };
            var retVal = Common.ServiceCall.Run(() => Channel.RMApplyClassification(request));
            // The ?? keeps the token that was sent when the reply has no header, so the caller's
            // token never becomes null here.
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.RMApplyClassificationResult;
        }

        /// <summary>
        /// Returns the child class definitions under ClassID as the reply body gives them.
        /// </summary>
        public RMClassDefInfo[] RMGetClassificationChildren(ref OTAuthentication OTAuthentication, int ClassID)
        {
            var request = new RMGetClassificationChildrenRequest { OTAuthentication = OTAuthentication, ClassID = ClassID };
            var retVal = Common.ServiceCall.Run(() => Channel.RMGetClassificationChildren(request));
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.RMGetClassificationChildrenResult;
        }

        /// <summary>
        /// Sends only the token; the root class definition comes back in the reply body.
        /// </summary>
        public RMClassDefInfo RMGetClassificationRoot(ref OTAuthentication OTAuthentication)
        {
            var request = new RMGetClassificationRootRequest { OTAuthentication = OTAuthentication };
            var retVal = Common.ServiceCall.Run(() => Channel.RMGetClassificationRoot(request));
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.RMGetClassificationRootResult;
        }

        public bool RMMarkOfficial(ref OTAuthentication OTAuthentication, int NodeID)
        {
            var request = new RMMarkOfficialRequest { OTAuthentication = OTAuthentication, NodeID = NodeID };
            var retVal = Common.ServiceCall.Run(() => Channel.RMMarkOfficial(request));
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.RMMarkOfficialResult;
        }
    }
}
