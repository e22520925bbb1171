namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System;
    using System.ServiceModel;

    /// <summary>
    /// The register's SOAP 1.1 search service (ABRXMLSearch.asmx), with the one operation the connector calls, in the
    /// Begin/End form: Mono's WCF answers a Task-returning operation with null.
    /// </summary>
    [ServiceContract(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    internal interface ABRXMLSearchSoap {

        [OperationContract(AsyncPattern=true, Action="http://abr.business.gov.au/ABRXMLSearch/SearchByABNv201408", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginSearchByABNv201408(SearchByABNv201408Request request, AsyncCallback callback, object asyncState);

        SearchByABNv201408Response EndSearchByABNv201408(IAsyncResult result);
    }
}
