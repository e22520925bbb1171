/*
 * Lays out the GetFolderFlows request: ticket, FolderPath, then the IncludeInheritedFlows bool at
 * Order 0 to 2, the bool being sent as false when left unset.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetFolderFlows", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetFolderFlowsRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string FolderPath;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public bool IncludeInheritedFlows;
    }
}
