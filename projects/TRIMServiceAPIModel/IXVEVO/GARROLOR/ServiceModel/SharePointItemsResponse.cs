namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a SharePointItem search or update; Results holds the SharePointItem objects.</summary>
    public class SharePointItemsResponse : TrimMainObjectSearchResponse<SharePointItem>
    {
        public SharePointItemsResponse()
        {
            this.TrimType = BaseObjectTypes.SharePointItem;
        }
    }
}
