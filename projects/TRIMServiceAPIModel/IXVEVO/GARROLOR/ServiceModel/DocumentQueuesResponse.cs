namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a DocumentQueue search or update; Results holds the DocumentQueue objects.</summary>
    public class DocumentQueuesResponse : TrimMainObjectSearchResponse<DocumentQueue>
    {
        public DocumentQueuesResponse()
        {
            this.TrimType = BaseObjectTypes.DocumentQueue;
        }
    }
}
