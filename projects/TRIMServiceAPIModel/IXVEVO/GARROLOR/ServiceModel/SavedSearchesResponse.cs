namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a SavedSearch search or update; Results holds the SavedSearch objects.</summary>
    public class SavedSearchesResponse : TrimMainObjectSearchResponse<SavedSearch>
    {
        public SavedSearchesResponse()
        {
            this.TrimType = BaseObjectTypes.SavedSearch;
        }
    }
}
