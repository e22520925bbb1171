namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a StopWord search or update; Results holds the StopWord objects.</summary>
    public class StopWordsResponse : TrimMainObjectSearchResponse<StopWord>
    {
        public StopWordsResponse()
        {
            this.TrimType = BaseObjectTypes.StopWord;
        }
    }
}
