namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a RecordAction search or update; Results holds the RecordAction objects.</summary>
    public class RecordActionsResponse : TrimMainObjectSearchResponse<RecordAction>
    {
        public RecordActionsResponse()
        {
            this.TrimType = BaseObjectTypes.RecordAction;
        }
    }
}
