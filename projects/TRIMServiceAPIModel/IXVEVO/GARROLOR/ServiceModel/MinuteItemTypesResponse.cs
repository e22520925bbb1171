namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a MinuteItemType search or update; Results holds the MinuteItemType objects.</summary>
    public class MinuteItemTypesResponse : TrimMainObjectSearchResponse<MinuteItemType>
    {
        public MinuteItemTypesResponse()
        {
            this.TrimType = BaseObjectTypes.MinuteItemType;
        }
    }
}
