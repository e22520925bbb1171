namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a SearchForm search or update; Results holds the SearchForm objects.</summary>
    public class SearchFormsResponse : TrimMainObjectSearchResponse<SearchForm>
    {
        public SearchFormsResponse()
        {
            this.TrimType = BaseObjectTypes.SearchForm;
        }
    }
}
