using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// WidgetVisualizationModel
    /// </summary>
    [DataContract]
    public  class WidgetVisualizationModel
    {

        /// <summary>
        /// Gets or sets Visualization
        /// </summary>
        [DataMember(Name = "visualization", EmitDefaultValue = false)]
        public VisualizationResponseModel Visualization { get; set; }


        /// <summary>
        /// The widget&#39;s colors.
        /// </summary>
        [DataMember(Name = "colors", EmitDefaultValue = false)]
        public List<string> Colors { get; set; }


        /// <summary>
        /// The specified widget&#39;s visualization ranges.
        /// </summary>
        [DataMember(Name = "ranges", EmitDefaultValue = false)]
        public List<int?> Ranges { get; set; }


        /// <summary>
        /// The number of significant digits to be used.If the values range is contained in the list a default value of 1 is assigned. 
        /// </summary>
        [DataMember(Name = "significantDigits", EmitDefaultValue = false)]
        public int? SignificantDigits { get; set; }


        /// <summary>
        /// When true, the widget will control the way the values are shown, sometimes using abbreviations.For example: 1,000,000 could be 1M. 
        /// </summary>
        [DataMember(Name = "useAbbreviation", EmitDefaultValue = false)]
        public bool? UseAbbreviation { get; set; }


        /// <summary>
        /// The name of the column to sort by for table widgets.If not present, the widget will be sorted by its first column. 
        /// </summary>
        [DataMember(Name = "defaultSortColumn", EmitDefaultValue = false)]
        public string DefaultSortColumn { get; set; }


        /// <summary>
        /// The sorting order for table widgets. 
        /// </summary>
        [DataMember(Name = "defaultOrder", EmitDefaultValue = false)]
        public string DefaultOrder { get; set; }


        /// <summary>
        /// When true, users are able to select the option to export the widget as csv. 
        /// </summary>
        [DataMember(Name = "isDownloadAllowed", EmitDefaultValue = false)]
        public bool? IsDownloadAllowed { get; set; }
    }
}
