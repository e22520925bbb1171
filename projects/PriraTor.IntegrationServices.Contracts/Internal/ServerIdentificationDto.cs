namespace PriraTor.IntegrationServices.Contracts.Internal
{
    /// <summary>The server instance's name, description and number.</summary>
    public class ServerIdentificationDto
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public int InstanceNumber { get; set; }
    }
}
