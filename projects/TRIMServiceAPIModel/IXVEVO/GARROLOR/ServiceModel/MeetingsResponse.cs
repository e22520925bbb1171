namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Meeting search or update; Results holds the Meeting objects.</summary>
    public class MeetingsResponse : TrimMainObjectSearchResponse<Meeting>
    {
        public MeetingsResponse()
        {
            this.TrimType = BaseObjectTypes.Meeting;
        }
    }
}
