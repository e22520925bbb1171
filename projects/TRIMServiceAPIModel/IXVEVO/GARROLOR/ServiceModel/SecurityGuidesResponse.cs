namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a SecurityGuide search or update; Results holds the SecurityGuide objects.</summary>
    public class SecurityGuidesResponse : TrimMainObjectSearchResponse<SecurityGuide>
    {
        public SecurityGuidesResponse()
        {
            this.TrimType = BaseObjectTypes.SecurityGuide;
        }
    }
}
