namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Keyword search or update; Results holds the Keyword objects.</summary>
    public class KeywordsResponse : TrimMainObjectSearchResponse<Keyword>
    {
        public KeywordsResponse()
        {
            this.TrimType = BaseObjectTypes.Keyword;
        }
    }
}
