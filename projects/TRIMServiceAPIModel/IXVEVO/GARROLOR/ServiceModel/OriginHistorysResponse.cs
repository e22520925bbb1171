namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a OriginHistory search or update; Results holds the OriginHistory objects.</summary>
    public class OriginHistorysResponse : TrimMainObjectSearchResponse<OriginHistory>
    {
        public OriginHistorysResponse()
        {
            this.TrimType = BaseObjectTypes.OriginHistory;
        }
    }
}
