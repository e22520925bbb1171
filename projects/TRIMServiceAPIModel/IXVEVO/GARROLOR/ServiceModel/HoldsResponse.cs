namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Hold search or update; Results holds the Hold objects.</summary>
    public class HoldsResponse : TrimMainObjectSearchResponse<Hold>
    {
        public HoldsResponse()
        {
            this.TrimType = BaseObjectTypes.Hold;
        }
    }
}
