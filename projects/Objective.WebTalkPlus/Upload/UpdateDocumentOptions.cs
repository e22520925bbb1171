using PriraTor.ObjectiveEcmApi.Models.Requests;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>What a new version or replacement changes on an existing document.</summary>
    internal class UpdateDocumentOptions
    {
        public string NewName { get; set; }
        public string Comment { get; set; }
        public string Note { get; set; }
        public bool? CorporateValue { get; set; }
        public DocumentStates? Status { get; set; }
        public string ReasonForChange { get; set; }
        public IList<RequestCatalogue> CatalogueFields { get; set; }
    }
}
