namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a MeetingType search or update; Results holds the MeetingType objects.</summary>
    public class MeetingTypesResponse : TrimMainObjectSearchResponse<MeetingType>
    {
        public MeetingTypesResponse()
        {
            this.TrimType = BaseObjectTypes.MeetingType;
        }
    }
}
