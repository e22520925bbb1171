namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a SecurityLevel search or update; Results holds the SecurityLevel objects.</summary>
    public class SecurityLevelsResponse : TrimMainObjectSearchResponse<SecurityLevel>
    {
        public SecurityLevelsResponse()
        {
            this.TrimType = BaseObjectTypes.SecurityLevel;
        }
    }
}
