namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ExternalIcon search or update; Results holds the ExternalIcon objects.</summary>
    public class ExternalIconsResponse : TrimMainObjectSearchResponse<ExternalIcon>
    {
        public ExternalIconsResponse()
        {
            this.TrimType = BaseObjectTypes.ExternalIcon;
        }
    }
}
