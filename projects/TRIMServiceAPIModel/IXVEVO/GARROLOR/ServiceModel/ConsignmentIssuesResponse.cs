namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ConsignmentIssue search or update; Results holds the ConsignmentIssue objects.</summary>
    public class ConsignmentIssuesResponse : TrimMainObjectSearchResponse<ConsignmentIssue>
    {
        public ConsignmentIssuesResponse()
        {
            this.TrimType = BaseObjectTypes.ConsignmentIssue;
        }
    }
}
