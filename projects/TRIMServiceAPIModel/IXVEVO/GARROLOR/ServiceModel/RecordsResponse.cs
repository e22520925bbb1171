namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a Record search or update; Results holds the Record objects.</summary>
    public class RecordsResponse : TrimMainObjectSearchResponse<Record>
    {
        public RecordsResponse()
        {
            this.TrimType = BaseObjectTypes.Record;
        }
    }
}
