namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Report search or update; Results holds the Report objects.</summary>
    public class ReportsResponse : TrimMainObjectSearchResponse<Report>
    {
        public ReportsResponse()
        {
            this.TrimType = BaseObjectTypes.Report;
        }
    }
}
