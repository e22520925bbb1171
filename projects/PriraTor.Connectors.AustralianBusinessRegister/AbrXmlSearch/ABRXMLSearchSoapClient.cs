namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    internal class ABRXMLSearchSoapClient : ClientBase<ABRXMLSearchSoap> {

        public ABRXMLSearchSoapClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>Looks up one ABN (spaces allowed); a refused search answers with a ResponseException body, not a fault.</summary>
        public Task<SearchByABNv201408Response> SearchByABNv201408Async(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            return Task.Factory.FromAsync(this.Channel.BeginSearchByABNv201408, this.Channel.EndSearchByABNv201408, new SearchByABNv201408Request(searchString, includeHistoricalDetails, authenticationGuid), null);
        }
    }
}
