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
    /// Defines DashboardLayoutResponse
    /// </summary>
    [DataContract]
    public class DashboardLayoutResponse 
    {
        /// <summary>
        /// Gets or Sets GridTemplateColumns
        /// </summary>
        [DataMember(Name="gridTemplateColumns", EmitDefaultValue=false)]
        public string GridTemplateColumns { get; set; }

        /// <summary>
        /// Gets or Sets GridTemplateRows
        /// </summary>
        [DataMember(Name="gridTemplateRows", EmitDefaultValue=false)]
        public string GridTemplateRows { get; set; }

        /// <summary>
        /// Gets or Sets ColumnGap
        /// </summary>
        [DataMember(Name="columnGap", EmitDefaultValue=false)]
        public string ColumnGap { get; set; }

        /// <summary>
        /// Gets or Sets RowGap
        /// </summary>
        [DataMember(Name="rowGap", EmitDefaultValue=false)]
        public string RowGap { get; set; }

    }

}
