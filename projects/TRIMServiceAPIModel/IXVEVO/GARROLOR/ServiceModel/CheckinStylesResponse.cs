namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a CheckinStyle search or update; Results holds the CheckinStyle objects.</summary>
    public class CheckinStylesResponse : TrimMainObjectSearchResponse<CheckinStyle>
    {
        public CheckinStylesResponse()
        {
            this.TrimType = BaseObjectTypes.CheckinStyle;
        }
    }
}
