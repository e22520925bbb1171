namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a LookupItem search or update; Results holds the LookupItem objects.</summary>
    public class LookupItemsResponse : TrimMainObjectSearchResponse<LookupItem>
    {
        public LookupItemsResponse()
        {
            this.TrimType = BaseObjectTypes.LookupItem;
        }
    }
}
