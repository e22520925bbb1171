namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ConsignmentRejection search or update; Results holds the ConsignmentRejection objects.</summary>
    public class ConsignmentRejectionsResponse : TrimMainObjectSearchResponse<ConsignmentRejection>
    {
        public ConsignmentRejectionsResponse()
        {
            this.TrimType = BaseObjectTypes.ConsignmentRejection;
        }
    }
}
