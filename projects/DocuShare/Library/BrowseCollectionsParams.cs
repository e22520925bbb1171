/*
 * Carries options for a collection browse form: its caption, the starting root collection, whether
 * collections or files may be picked or created, the allowed file types and a return type.
 */
namespace PriraTor.Connectors.DocuShare.Library
{
    public class BrowseCollectionsParams
    {
        public string FormCaption { get; set; }

        public string RootCollectionTitle { get; set; }
        public string RootCollectionHandle { get; set; }

        public bool CanSelectCollections { get; set; }
        public bool CanSelectFiles { get; set; }
        public string[] AllowedFileTypes { get; set; }

        public bool CanCreateCollections { get; set; }

        public SearchFormReturnType SearchFormReturnType { get; set; }
    }
}
