using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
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
    /// Defines DashboardResponseSection
    /// </summary>
    [DataContract]
    public class DashboardResponseSection 
    {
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
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

    }

}
