namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ArchiveEvent search or update; Results holds the ArchiveEvent objects.</summary>
    public class ArchiveEventsResponse : TrimMainObjectSearchResponse<ArchiveEvent>
    {
        public ArchiveEventsResponse()
        {
            this.TrimType = BaseObjectTypes.ArchiveEvent;
        }
    }
}
