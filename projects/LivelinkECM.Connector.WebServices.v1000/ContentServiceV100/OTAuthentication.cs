namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.ContentServiceV100
{
    /// <summary>
    /// The session token header every call of this service carries.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:api.ecm.alravia.com")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="urn:api.ecm.alravia.com")]
    public class OTAuthentication
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string AuthenticationToken { get; set; }
    }
}
