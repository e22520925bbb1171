namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a UserLabel search or update; Results holds the UserLabel objects.</summary>
    public class UserLabelsResponse : TrimMainObjectSearchResponse<UserLabel>
    {
        public UserLabelsResponse()
        {
            this.TrimType = BaseObjectTypes.UserLabel;
        }
    }
}
