namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Workflow search or update; Results holds the Workflow objects.</summary>
    public class WorkflowsResponse : TrimMainObjectSearchResponse<Workflow>
    {
        public WorkflowsResponse()
        {
            this.TrimType = BaseObjectTypes.Workflow;
        }
    }
}
