namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ConsignmentTemplate search or update; Results holds the ConsignmentTemplate objects.</summary>
    public class ConsignmentTemplatesResponse : TrimMainObjectSearchResponse<ConsignmentTemplate>
    {
        public ConsignmentTemplatesResponse()
        {
            this.TrimType = BaseObjectTypes.ConsignmentTemplate;
        }
    }
}
