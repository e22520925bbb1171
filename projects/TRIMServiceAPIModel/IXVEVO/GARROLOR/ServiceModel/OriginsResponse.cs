namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Origin search or update; Results holds the Origin objects.</summary>
    public class OriginsResponse : TrimMainObjectSearchResponse<Origin>
    {
        public OriginsResponse()
        {
            this.TrimType = BaseObjectTypes.Origin;
        }
    }
}
