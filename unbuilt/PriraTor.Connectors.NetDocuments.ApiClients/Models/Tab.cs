using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Describes a tab as read back, using lowercase wire names. TabPutData sends the same Title
    /// and Display under PascalCase names, so the two shapes are not interchangeable for
    /// serialisation.
    /// </summary>
    [DataContract]
    public class Tab
    { 
        /// <summary>
        /// The tab name.
        /// </summary>
        /// <value>The tab name.</value>
        [DataMember(Name="title", EmitDefaultValue=false)]
        public string Title { get; set; }

        /// <summary>
        /// The location of the resource in the API.
        /// </summary>
        /// <value>The location of the resource in the API.</value>
        [DataMember(Name="route", EmitDefaultValue=false)]
        public string Route { get; set; }

        /// <summary>
        /// The URL shown in the context parameters.
        /// </summary>
        /// <value>The URL shown in the context parameters.</value>
        [DataMember(Name="url", EmitDefaultValue=false)]
        public string Url { get; set; }

        /// <summary>
        /// When true, the tab is selected for display.
        /// </summary>
        /// <value>When true, the tab is selected for display.</value>
        [DataMember(Name="display", EmitDefaultValue=false)]
        public bool? Display { get; set; }
    }
}
