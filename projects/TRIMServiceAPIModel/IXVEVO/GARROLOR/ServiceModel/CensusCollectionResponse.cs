namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Census search or update; Results holds the Census objects.</summary>
    public class CensusCollectionResponse : TrimMainObjectSearchResponse<Census>
    {
        public CensusCollectionResponse()
        {
            this.TrimType = BaseObjectTypes.Census;
        }
    }
}
