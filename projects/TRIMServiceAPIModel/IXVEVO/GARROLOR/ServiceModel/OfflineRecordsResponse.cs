namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a OfflineRecord search or update; Results holds the OfflineRecord objects.</summary>
    public class OfflineRecordsResponse : TrimMainObjectSearchResponse<OfflineRecord>
    {
        public OfflineRecordsResponse()
        {
            this.TrimType = BaseObjectTypes.OfflineRecord;
        }
    }
}
