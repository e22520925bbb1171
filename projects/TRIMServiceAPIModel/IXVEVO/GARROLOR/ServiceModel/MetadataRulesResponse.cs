namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a MetadataRule search or update; Results holds the MetadataRule objects.</summary>
    public class MetadataRulesResponse : TrimMainObjectSearchResponse<MetadataRule>
    {
        public MetadataRulesResponse()
        {
            this.TrimType = BaseObjectTypes.MetadataRule;
        }
    }
}
