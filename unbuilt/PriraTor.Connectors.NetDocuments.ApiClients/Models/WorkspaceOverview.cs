using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Overview page layout for a workspace. WebPageColumns is nullable, so a missing value stays
    /// null rather than zero, and callers must choose their own column fallback.
    /// </summary>
    [DataContract]
    public  class WorkspaceOverview
    {
        /// <summary>
        /// The sections of the overview page.
        /// </summary>
        [DataMember(Name = "WebPages", EmitDefaultValue = false)]
        public List<Section> WebPages { get; set; }


        /// <summary>
        /// The column layout to use for rendering sections.
        /// </summary>
        [DataMember(Name = "WebPageColumns", EmitDefaultValue = false)]
        public int? WebPageColumns { get; set; }


        /// <summary>
        /// The description that is displayed on the overview page.
        /// </summary>
        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }


        /// <summary>
        /// The clickable brand logo image.
        /// </summary>
        [DataMember(Name = "Logo", EmitDefaultValue = false)]
        public string Logo { get; set; }
    }
}
