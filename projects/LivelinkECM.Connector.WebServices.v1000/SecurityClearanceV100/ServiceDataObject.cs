/*
 * Maps ServiceDataObject for XmlSerializer under the security-management namespace; it declares no
 * members.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.SecurityClearanceV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:RMSecManagement.service.livelink.alravia.com")]
    public class ServiceDataObject
    {
    }
}
