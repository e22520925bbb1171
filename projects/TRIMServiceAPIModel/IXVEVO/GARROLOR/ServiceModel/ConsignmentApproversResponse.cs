namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ConsignmentApprover search or update; Results holds the ConsignmentApprover objects.</summary>
    public class ConsignmentApproversResponse : TrimMainObjectSearchResponse<ConsignmentApprover>
    {
        public ConsignmentApproversResponse()
        {
            this.TrimType = BaseObjectTypes.ConsignmentApprover;
        }
    }
}
