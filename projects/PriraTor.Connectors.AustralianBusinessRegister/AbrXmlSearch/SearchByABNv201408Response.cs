/*
 * Holds the reply to one ABN search, unwrapped from its SearchByABNv201408Response element.
 */
namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.ServiceModel;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="SearchByABNv201408Response", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class SearchByABNv201408Response {

        /// <summary>
        /// Marked nullable, so an xsi:nil payload deserializes as null; check it before use.
        /// </summary>
        [MessageBodyMember(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        [XmlElement(IsNullable=true)]
        public Payload ABRPayloadSearchResults;
    }
}
