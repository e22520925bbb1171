using Newtonsoft.Json;

namespace PriraTor.Integrations.Models
{
    /// <summary>
    /// Represents a catalogue of integrations.
    /// </summary>
    [Serializable]
    public class IntegrationsCatalogue
    {
        /// <summary>
        /// Gets or sets the build version of this instance.
        /// </summary>
        /// <remarks>
        /// The build version is represented as an integer.
        /// </remarks>
        [JsonProperty(Required = Required.Always)]
        public int BuildVersion { get; set; }

        public List<IntegrationAssemblyInfo> Assemblies { get; set; } = null!;

        public IntegrationsCatalogue DeepClone()
        {
            // MemberwiseClone already copies BuildVersion, so only Assemblies needs replacing.
            IntegrationsCatalogue clonedCatalogue = (IntegrationsCatalogue)this.MemberwiseClone();
            // The list is rebuilt through each entry's DeepClone so the copy shares no assembly
            // records with the original; a null list stays null.
            clonedCatalogue.Assemblies = Assemblies?.Select(assembly => assembly.DeepClone()).ToList()!;
            return clonedCatalogue;
        }
    }
}
