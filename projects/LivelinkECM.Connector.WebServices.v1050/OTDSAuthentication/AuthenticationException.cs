/*
 * Has no members, so XmlSerializer reads none of its child elements.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:api.ecm.alravia.com")]
    public class AuthenticationException
    {
    }
}
