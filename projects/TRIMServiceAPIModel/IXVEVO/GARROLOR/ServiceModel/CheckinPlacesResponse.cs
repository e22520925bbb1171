namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a CheckinPlace search or update; Results holds the CheckinPlace objects.</summary>
    public class CheckinPlacesResponse : TrimMainObjectSearchResponse<CheckinPlace>
    {
        public CheckinPlacesResponse()
        {
            this.TrimType = BaseObjectTypes.CheckinPlace;
        }
    }
}
