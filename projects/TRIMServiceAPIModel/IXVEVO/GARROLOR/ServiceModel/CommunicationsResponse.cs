namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Communication search or update; Results holds the Communication objects.</summary>
    public class CommunicationsResponse : TrimMainObjectSearchResponse<Communication>
    {
        public CommunicationsResponse()
        {
            this.TrimType = BaseObjectTypes.Communication;
        }
    }
}
