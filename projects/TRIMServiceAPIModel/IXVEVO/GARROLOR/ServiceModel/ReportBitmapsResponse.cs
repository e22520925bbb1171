namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ReportBitmap search or update; Results holds the ReportBitmap objects.</summary>
    public class ReportBitmapsResponse : TrimMainObjectSearchResponse<ReportBitmap>
    {
        public ReportBitmapsResponse()
        {
            this.TrimType = BaseObjectTypes.ReportBitmap;
        }
    }
}
