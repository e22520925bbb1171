/*
 * Carries the arguments of one SearchByABNv201408 call; WCF writes the three public fields, in
 * Order 0 to 2, as children of a SearchByABNv201408 wrapper element.
 */
namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.ServiceModel;

    [MessageContract(WrapperName="SearchByABNv201408", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class SearchByABNv201408Request {

        /// <summary>
        /// Passed through unchanged from ABRXMLSearchSoapClient.SearchByABNv201408Async.
        /// </summary>
        [MessageBodyMember(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        public string searchString;

        /// <summary>Y or N.</summary>
        [MessageBodyMember(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=1)]
        public string includeHistoricalDetails;

        [MessageBodyMember(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=2)]
        public string authenticationGuid;

        public SearchByABNv201408Request() {
        }

        /// <summary>
        /// Copies the three arguments in the order ABRXMLSearchSoapClient passes them; a null
        /// argument stays null.
        /// </summary>
        public SearchByABNv201408Request(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            this.searchString = searchString;
            this.includeHistoricalDetails = includeHistoricalDetails;
            this.authenticationGuid = authenticationGuid;
        }
    }
}
