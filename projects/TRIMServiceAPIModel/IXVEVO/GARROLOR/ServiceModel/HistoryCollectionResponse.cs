namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a History search or update; Results holds the History objects.</summary>
    public class HistoryCollectionResponse : TrimMainObjectSearchResponse<History>
    {
        public HistoryCollectionResponse()
        {
            this.TrimType = BaseObjectTypes.History;
        }
    }
}
