using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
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
    /// Defines DashboardVisualizationDrilldownModel
    /// </summary>
    [DataContract]
    public class DashboardVisualizationDrilldownModel 
    {
        /// <summary>
        /// Gets or Sets Dashboard
        /// </summary>
        [DataMember(Name="dashboard", EmitDefaultValue=false)]
        public Guid? Dashboard { get; set; }

    }

}
