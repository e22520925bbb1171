/*
 * Request contract for HoldRetrieveItems: a token header, then in the wrapper a hold id, two
 * paging ints and eight bool flags, placed by their Order values 0 to 10.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="HoldRetrieveItems", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class HoldRetrieveItemsRequest
    {
        /// <summary>
        /// Goes in the SOAP header, outside the HoldRetrieveItems wrapper, unlike every other
        /// member here.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        /// <summary>
        /// Element names are the field names as written, so renaming a field, such as
        /// itemsAndChildren, changes what the service receives.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long HoldID;

        /// <summary>
        /// ItemsPerPage and PageNumber go out as given; nothing here checks their ranges or which
        /// number the first page has.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public int ItemsPerPage;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=2)]
        public int PageNumber;

        /// <summary>
        /// Each flag is a plain bool, so one the caller leaves unset is sent as false.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=3)]
        public bool itemsAndChildren;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=4)]
        public bool parents;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=5)]
        public bool classifiedItems;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=6)]
        public bool boxContents;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=7)]
        public bool boxesOfParent;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=8)]
        public bool boxesOfChildren;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=9)]
        public bool classParents;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=10)]
        public bool classChildren;
    }
}
