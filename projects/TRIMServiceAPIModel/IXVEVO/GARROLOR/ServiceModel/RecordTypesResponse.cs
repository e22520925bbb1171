namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a RecordType search or update; Results holds the RecordType objects.</summary>
    public class RecordTypesResponse : TrimMainObjectSearchResponse<RecordType>
    {
        public RecordTypesResponse()
        {
            this.TrimType = BaseObjectTypes.RecordType;
        }
    }
}
