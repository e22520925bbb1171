using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Dynamic;
using Microsoft.Extensions.Logging;
using NetDocuments.Services.Http;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Defines DashboardVisualizationModel
    /// </summary>
    [DataContract]
    public class DashboardVisualizationModel 
    {
        /// <summary>
        /// Gets or Sets Visualization
        /// </summary>
        [DataMember(Name="visualization", EmitDefaultValue=false)]
        public VisualizationResponseModel Visualization { get; set; }

        /// <summary>
        /// Gets or Sets GridColumn
        /// </summary>
        [DataMember(Name="gridColumn", EmitDefaultValue=false)]
        public string GridColumn { get; set; }

        /// <summary>
        /// Gets or Sets GridRow
        /// </summary>
        [DataMember(Name="gridRow", EmitDefaultValue=false)]
        public string GridRow { get; set; }

        /// <summary>
        /// Gets or Sets Colors
        /// </summary>
        [DataMember(Name="colors", EmitDefaultValue=false)]
        public List<string> Colors { get; set; }

        /// <summary>
        /// Gets or Sets Ranges
        /// </summary>
        [DataMember(Name="ranges", EmitDefaultValue=false)]
        public List<int?> Ranges { get; set; }

        /// <summary>
        /// Gets or Sets SignificantDigits
        /// </summary>
        [DataMember(Name="significantDigits", EmitDefaultValue=false)]
        public int? SignificantDigits { get; set; }

        /// <summary>
        /// Gets or Sets UseAbbreviation
        /// </summary>
        [DataMember(Name="useAbbreviation", EmitDefaultValue=false)]
        public bool? UseAbbreviation { get; set; }

        /// <summary>
        /// Gets or Sets DefaultSortColumn
        /// </summary>
        [DataMember(Name="defaultSortColumn", EmitDefaultValue=false)]
        public string DefaultSortColumn { get; set; }

        /// <summary>
        /// Gets or Sets DefaultOrder
        /// </summary>
        [DataMember(Name="defaultOrder", EmitDefaultValue=false)]
        public string DefaultOrder { get; set; }

        /// <summary>
        /// Gets or Sets IsDownloadAllowed
        /// </summary>
        [DataMember(Name="isDownloadAllowed", EmitDefaultValue=false)]
        public bool? IsDownloadAllowed { get; set; }

        /// <summary>
        /// Gets or Sets DashboardDrilldown
        /// </summary>
        [DataMember(Name="dashboardDrilldown", EmitDefaultValue=false)]
        public DashboardVisualizationDrilldownModel DashboardDrilldown { get; set; }

    }

}
