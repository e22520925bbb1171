using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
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
    /// Defines DashboardResponseModel
    /// </summary>
    [DataContract]
    public class DashboardResponseModel 
    {
        /// <summary>
        /// Gets or Sets Visualizations
        /// </summary>
        [DataMember(Name="visualizations", EmitDefaultValue=false)]
        public List<DashboardVisualizationModel> Visualizations { get; set; }

        /// <summary>
        /// Gets or Sets UseDocumentIdInput
        /// </summary>
        [DataMember(Name="useDocumentIdInput", EmitDefaultValue=false)]
        public bool? UseDocumentIdInput { get; set; }

        /// <summary>
        /// Gets or Sets UseGroupSelectorInput
        /// </summary>
        [DataMember(Name="useGroupSelectorInput", EmitDefaultValue=false)]
        public bool? UseGroupSelectorInput { get; set; }

        /// <summary>
        /// Gets or Sets UseUserIdInput
        /// </summary>
        [DataMember(Name="useUserIdInput", EmitDefaultValue=false)]
        public bool? UseUserIdInput { get; set; }

        /// <summary>
        /// Gets or Sets UseDateRangePicker
        /// </summary>
        [DataMember(Name="useDateRangePicker", EmitDefaultValue=false)]
        public bool? UseDateRangePicker { get; set; }

        /// <summary>
        /// Gets or Sets WorkspaceSelector
        /// </summary>
        [DataMember(Name="workspaceSelector", EmitDefaultValue=false)]
        public WorkspaceSelectorModel WorkspaceSelector { get; set; }

        /// <summary>
        /// Gets or Sets EarliestAvailableDate
        /// </summary>
        [DataMember(Name="earliestAvailableDate", EmitDefaultValue=false)]
        public string EarliestAvailableDate { get; set; }

        /// <summary>
        /// Gets or Sets NumberOfDaysInRange
        /// </summary>
        [DataMember(Name="numberOfDaysInRange", EmitDefaultValue=false)]
        public int? NumberOfDaysInRange { get; set; }

        /// <summary>
        /// Gets or Sets Sections
        /// </summary>
        [DataMember(Name="sections", EmitDefaultValue=false)]
        public List<DashboardResponseSection> Sections { get; set; }

        /// <summary>
        /// Gets or Sets Layout
        /// </summary>
        [DataMember(Name="layout", EmitDefaultValue=false)]
        public DashboardLayoutResponse Layout { get; set; }

        /// <summary>
        /// Gets or Sets Key
        /// </summary>
        [DataMember(Name="key", EmitDefaultValue=false)]
        public Guid? Key { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Categories
        /// </summary>
        [DataMember(Name="categories", EmitDefaultValue=false)]
        public List<string> Categories { get; set; }

    }

}
