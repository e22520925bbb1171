namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a ElectronicStore search or update; Results holds the ElectronicStore objects.</summary>
    public class ElectronicStoresResponse : TrimMainObjectSearchResponse<ElectronicStore>
    {
        public ElectronicStoresResponse()
        {
            this.TrimType = BaseObjectTypes.ElectronicStore;
        }
    }
}
