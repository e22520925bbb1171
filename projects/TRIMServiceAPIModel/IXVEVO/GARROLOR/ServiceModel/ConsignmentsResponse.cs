namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Consignment search or update; Results holds the Consignment objects.</summary>
    public class ConsignmentsResponse : TrimMainObjectSearchResponse<Consignment>
    {
        public ConsignmentsResponse()
        {
            this.TrimType = BaseObjectTypes.Consignment;
        }
    }
}
