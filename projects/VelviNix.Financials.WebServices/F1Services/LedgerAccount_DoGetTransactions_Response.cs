/*
 * Declares nothing beyond ResponseBase, so it writes only the inherited Errors element.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class LedgerAccount_DoGetTransactions_Response : ResponseBase
    {
    }
}
