using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// This is the update body for a tab, with PascalCase wire names "Title" and "Display". A null
    /// Display is omitted, leaving that setting out of the request. An explicit false is still
    /// sent.
    /// </summary>
    [DataContract]
    public class TabPutData
    { 
        /// <summary>
        /// The tab name.
        /// </summary>
        /// <value>The tab name.</value>
        [DataMember(Name="Title", EmitDefaultValue=false)]
        public string Title { get; set; }

        /// <summary>
        /// When true, the tab is selected for display.
        /// </summary>
        /// <value>When true, the tab is selected for display.</value>
        [DataMember(Name="Display", EmitDefaultValue=false)]
        public bool? Display { get; set; }
    }
}
