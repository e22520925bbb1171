namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ExternalWorkflowType search or update; Results holds the ExternalWorkflowType objects.</summary>
    public class ExternalWorkflowTypesResponse : TrimMainObjectSearchResponse<ExternalWorkflowType>
    {
        public ExternalWorkflowTypesResponse()
        {
            this.TrimType = BaseObjectTypes.ExternalWorkflowType;
        }
    }
}
