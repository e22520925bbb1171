namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ExternalWorkflow search or update; Results holds the ExternalWorkflow objects.</summary>
    public class ExternalWorkflowsResponse : TrimMainObjectSearchResponse<ExternalWorkflow>
    {
        public ExternalWorkflowsResponse()
        {
            this.TrimType = BaseObjectTypes.ExternalWorkflow;
        }
    }
}
