namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Schedule search or update; Results holds the Schedule objects.</summary>
    public class SchedulesResponse : TrimMainObjectSearchResponse<Schedule>
    {
        public SchedulesResponse()
        {
            this.TrimType = BaseObjectTypes.Schedule;
        }
    }
}
