namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Space search or update; Results holds the Space objects.</summary>
    public class SpacesResponse : TrimMainObjectSearchResponse<Space>
    {
        public SpacesResponse()
        {
            this.TrimType = BaseObjectTypes.Space;
        }
    }
}
