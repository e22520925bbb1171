namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Alert search or update; Results holds the Alert objects.</summary>
    public class AlertsResponse : TrimMainObjectSearchResponse<Alert>
    {
        public AlertsResponse()
        {
            this.TrimType = BaseObjectTypes.Alert;
        }
    }
}
