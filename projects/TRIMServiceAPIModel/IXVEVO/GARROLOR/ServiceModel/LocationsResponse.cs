namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Location search or update; Results holds the Location objects.</summary>
    public class LocationsResponse : TrimMainObjectSearchResponse<Location>
    {
        public LocationsResponse()
        {
            this.TrimType = BaseObjectTypes.Location;
        }
    }
}
