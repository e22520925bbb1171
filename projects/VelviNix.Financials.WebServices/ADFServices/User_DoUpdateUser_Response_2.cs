/*
 * Second response type with no members, so only the inherited Errors element is written.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.ADFServices
{
    [XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_DoUpdateUser_Response_2 : ResponseBase
    {
    }
}
