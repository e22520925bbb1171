/*
 * Fieldless XML type in the RecMan namespace; received child content is dropped.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:RecMan.service.livelink.alravia.com")]
    public class RMFuncAccess
    {
    }
}
