namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Request search or update; Results holds the Request objects.</summary>
    public class RequestsResponse : TrimMainObjectSearchResponse<Request>
    {
        public RequestsResponse()
        {
            this.TrimType = BaseObjectTypes.Request;
        }
    }
}
