namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a AutoPartRule search or update; Results holds the AutoPartRule objects.</summary>
    public class AutoPartRulesResponse : TrimMainObjectSearchResponse<AutoPartRule>
    {
        public AutoPartRulesResponse()
        {
            this.TrimType = BaseObjectTypes.AutoPartRule;
        }
    }
}
