namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ExternalLink search or update; Results holds the ExternalLink objects.</summary>
    public class ExternalLinksResponse : TrimMainObjectSearchResponse<ExternalLink>
    {
        public ExternalLinksResponse()
        {
            this.TrimType = BaseObjectTypes.ExternalLink;
        }
    }
}
