/*
 * Serializable type with no members, written as an element with no content.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.ADFServices
{
    [XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_UserItem
    {
    }
}
