namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ScheduledTask search or update; Results holds the ScheduledTask objects.</summary>
    public class ScheduledTaskListResponse : TrimMainObjectSearchResponse<ScheduledTask>
    {
        public ScheduledTaskListResponse()
        {
            this.TrimType = BaseObjectTypes.ScheduledTask;
        }
    }
}
