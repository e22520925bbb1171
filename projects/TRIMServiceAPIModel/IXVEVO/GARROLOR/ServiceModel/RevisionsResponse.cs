namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Revision search or update; Results holds the Revision objects.</summary>
    public class RevisionsResponse : TrimMainObjectSearchResponse<Revision>
    {
        public RevisionsResponse()
        {
            this.TrimType = BaseObjectTypes.Revision;
        }
    }
}
