namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a MinuteItem search or update; Results holds the MinuteItem objects.</summary>
    public class MinuteItemsResponse : TrimMainObjectSearchResponse<MinuteItem>
    {
        public MinuteItemsResponse()
        {
            this.TrimType = BaseObjectTypes.MinuteItem;
        }
    }
}
