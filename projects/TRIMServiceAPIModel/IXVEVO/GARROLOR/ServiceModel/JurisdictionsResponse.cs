namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Jurisdiction search or update; Results holds the Jurisdiction objects.</summary>
    public class JurisdictionsResponse : TrimMainObjectSearchResponse<Jurisdiction>
    {
        public JurisdictionsResponse()
        {
            this.TrimType = BaseObjectTypes.Jurisdiction;
        }
    }
}
