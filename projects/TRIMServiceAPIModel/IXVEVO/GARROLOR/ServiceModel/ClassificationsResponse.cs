namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Classification search or update; Results holds the Classification objects.</summary>
    public class ClassificationsResponse : TrimMainObjectSearchResponse<Classification>
    {
        public ClassificationsResponse()
        {
            this.TrimType = BaseObjectTypes.Classification;
        }
    }
}
