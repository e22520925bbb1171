namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a SecurityCaveat search or update; Results holds the SecurityCaveat objects.</summary>
    public class SecurityCaveatsResponse : TrimMainObjectSearchResponse<SecurityCaveat>
    {
        public SecurityCaveatsResponse()
        {
            this.TrimType = BaseObjectTypes.SecurityCaveat;
        }
    }
}
