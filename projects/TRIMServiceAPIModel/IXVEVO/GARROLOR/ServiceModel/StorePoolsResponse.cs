namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a StorePool search or update; Results holds the StorePool objects.</summary>
    public class StorePoolsResponse : TrimMainObjectSearchResponse<StorePool>
    {
        public StorePoolsResponse()
        {
            this.TrimType = BaseObjectTypes.StorePool;
        }
    }
}
