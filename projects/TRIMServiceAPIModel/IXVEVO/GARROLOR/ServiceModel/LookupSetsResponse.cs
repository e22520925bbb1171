namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a LookupSet search or update; Results holds the LookupSet objects.</summary>
    public class LookupSetsResponse : TrimMainObjectSearchResponse<LookupSet>
    {
        public LookupSetsResponse()
        {
            this.TrimType = BaseObjectTypes.LookupSet;
        }
    }
}
