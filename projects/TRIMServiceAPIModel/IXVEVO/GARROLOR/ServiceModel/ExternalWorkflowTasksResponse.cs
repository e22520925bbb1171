namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ExternalWorkflowTask search or update; Results holds the ExternalWorkflowTask objects.</summary>
    public class ExternalWorkflowTasksResponse : TrimMainObjectSearchResponse<ExternalWorkflowTask>
    {
        public ExternalWorkflowTasksResponse()
        {
            this.TrimType = BaseObjectTypes.ExternalWorkflowTask;
        }
    }
}
