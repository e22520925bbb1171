using System;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// This is the root description of one visualisation, and the JSON uses camelCase names. All
    /// three enums start at 1, so each is nullable; null means absent, and an unknown name fails to
    /// deserialise through StringEnumConverter. When this object is written, a false value in any
    /// of the IsDependentOn flags is left out, the same as null, because of EmitDefaultValue=false.
    /// An AutoRefreshTime of 0 is left out in the same way. Key is a Guid and is read from its
    /// string form in the JSON.
    /// </summary>
    [DataContract]
    public class VisualizationResponseModel
    {
        /// <summary>
        /// Gets or Sets VisualizationType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum VisualizationTypeEnum
        {

            /// <summary>
            /// Enum Table for Table
            /// </summary>
            [EnumMember(Value = "Table")]
            Table = 1,
            /// <summary>
            /// Enum List for List
            /// </summary>
            [EnumMember(Value = "List")]
            List = 2,
            /// <summary>
            /// Enum BarChart for BarChart
            /// </summary>
            [EnumMember(Value = "BarChart")]
            BarChart = 3,
            /// <summary>
            /// Enum LineChart for LineChart
            /// </summary>
            [EnumMember(Value = "LineChart")]
            LineChart = 4,
            /// <summary>
            /// Enum DoubleYAxisChart for DoubleYAxisChart
            /// </summary>
            [EnumMember(Value = "DoubleYAxisChart")]
            DoubleYAxisChart = 5,
            /// <summary>
            /// Enum PieChart for PieChart
            /// </summary>
            [EnumMember(Value = "PieChart")]
            PieChart = 6,
            /// <summary>
            /// Enum PieExplodedChart for PieExplodedChart
            /// </summary>
            [EnumMember(Value = "PieExplodedChart")]
            PieExplodedChart = 7,
            /// <summary>
            /// Enum PieDoughnutChart for PieDoughnutChart
            /// </summary>
            [EnumMember(Value = "PieDoughnutChart")]
            PieDoughnutChart = 8,
            /// <summary>
            /// Enum SingleNumber for SingleNumber
            /// </summary>
            [EnumMember(Value = "SingleNumber")]
            SingleNumber = 9,
            /// <summary>
            /// Enum CardNumber for CardNumber
            /// </summary>
            [EnumMember(Value = "CardNumber")]
            CardNumber = 10,
            /// <summary>
            /// Enum GMap for GMap
            /// </summary>
            [EnumMember(Value = "GMap")]
            GMap = 11,
            /// <summary>
            /// Enum HeatMapChart for HeatMapChart
            /// </summary>
            [EnumMember(Value = "HeatMapChart")]
            HeatMapChart = 12        }

        /// <summary>
        /// Gets or Sets VisualizationType
        /// </summary>
        [DataMember(Name="visualizationType", EmitDefaultValue=false)]
        public VisualizationTypeEnum? VisualizationType { get; set; }
        /// <summary>
        /// Gets or Sets Icon
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum IconEnum
        {

            /// <summary>
            /// Enum User for User
            /// </summary>
            [EnumMember(Value = "User")]
            User = 1,
            /// <summary>
            /// Enum ExternalUser for ExternalUser
            /// </summary>
            [EnumMember(Value = "ExternalUser")]
            ExternalUser = 2,
            /// <summary>
            /// Enum Document for Document
            /// </summary>
            [EnumMember(Value = "Document")]
            Document = 3,
            /// <summary>
            /// Enum Workspace for Workspace
            /// </summary>
            [EnumMember(Value = "Workspace")]
            Workspace = 4,
            /// <summary>
            /// Enum Collabspace for Collabspace
            /// </summary>
            [EnumMember(Value = "Collabspace")]
            Collabspace = 5        }

        /// <summary>
        /// Gets or Sets Icon
        /// </summary>
        [DataMember(Name="icon", EmitDefaultValue=false)]
        public IconEnum? Icon { get; set; }
        /// <summary>
        /// Gets or Sets NameIcon
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum NameIconEnum
        {

            /// <summary>
            /// Enum None for None
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,
            /// <summary>
            /// Enum Adobe for Adobe
            /// </summary>
            [EnumMember(Value = "Adobe")]
            Adobe = 2,
            /// <summary>
            /// Enum Excel for Excel
            /// </summary>
            [EnumMember(Value = "Excel")]
            Excel = 3,
            /// <summary>
            /// Enum Mobile for Mobile
            /// </summary>
            [EnumMember(Value = "Mobile")]
            Mobile = 4,
            /// <summary>
            /// Enum NdClick for NdClick
            /// </summary>
            [EnumMember(Value = "NdClick")]
            NdClick = 5,
            /// <summary>
            /// Enum NdMail for NdMail
            /// </summary>
            [EnumMember(Value = "NdMail")]
            NdMail = 6,
            /// <summary>
            /// Enum NdMirror for NdMirror
            /// </summary>
            [EnumMember(Value = "NdMirror")]
            NdMirror = 7,
            /// <summary>
            /// Enum NdOffice for NdOffice
            /// </summary>
            [EnumMember(Value = "NdOffice")]
            NdOffice = 8,
            /// <summary>
            /// Enum NdSync for NdSync
            /// </summary>
            [EnumMember(Value = "NdSync")]
            NdSync = 9,
            /// <summary>
            /// Enum Outlook for Outlook
            /// </summary>
            [EnumMember(Value = "Outlook")]
            Outlook = 10,
            /// <summary>
            /// Enum Ppt for Ppt
            /// </summary>
            [EnumMember(Value = "Ppt")]
            Ppt = 11,
            /// <summary>
            /// Enum Windows for Windows
            /// </summary>
            [EnumMember(Value = "Windows")]
            Windows = 12,
            /// <summary>
            /// Enum Word for Word
            /// </summary>
            [EnumMember(Value = "Word")]
            Word = 13,
            /// <summary>
            /// Enum Visio for Visio
            /// </summary>
            [EnumMember(Value = "Visio")]
            Visio = 14        }

        /// <summary>
        /// Gets or Sets NameIcon
        /// </summary>
        [DataMember(Name="nameIcon", EmitDefaultValue=false)]
        public NameIconEnum? NameIcon { get; set; }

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
        /// Gets or Sets Labels
        /// </summary>
        [DataMember(Name="labels", EmitDefaultValue=false)]
        public VisualizationResponseModelLabels Labels { get; set; }

        /// <summary>
        /// Gets or Sets Columns
        /// </summary>
        [DataMember(Name="columns", EmitDefaultValue=false)]
        public List<VisualizationResponseMapping> Columns { get; set; }

        /// <summary>
        /// Gets or Sets AutoRefreshTime
        /// </summary>
        [DataMember(Name="autoRefreshTime", EmitDefaultValue=false)]
        public int? AutoRefreshTime { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets IsDependentOnDocumentId
        /// </summary>
        [DataMember(Name="isDependentOnDocumentId", EmitDefaultValue=false)]
        public bool? IsDependentOnDocumentId { get; set; }

        /// <summary>
        /// Gets or Sets IsDependentOnGroupSelector
        /// </summary>
        [DataMember(Name="isDependentOnGroupSelector", EmitDefaultValue=false)]
        public bool? IsDependentOnGroupSelector { get; set; }

        /// <summary>
        /// Gets or Sets IsDependentOnUserId
        /// </summary>
        [DataMember(Name="isDependentOnUserId", EmitDefaultValue=false)]
        public bool? IsDependentOnUserId { get; set; }

        /// <summary>
        /// Gets or Sets IsDependentOnWorkspaceSelector
        /// </summary>
        [DataMember(Name="isDependentOnWorkspaceSelector", EmitDefaultValue=false)]
        public bool? IsDependentOnWorkspaceSelector { get; set; }

        /// <summary>
        /// Gets or Sets DependentQueryParams
        /// </summary>
        [DataMember(Name="dependentQueryParams", EmitDefaultValue=false)]
        public List<string> DependentQueryParams { get; set; }

        /// <summary>
        /// Gets or Sets SearchOption
        /// </summary>
        [DataMember(Name="searchOption", EmitDefaultValue=false)]
        public VisualizationResponseSearchOption SearchOption { get; set; }

        /// <summary>
        /// Gets or Sets Filter
        /// </summary>
        [DataMember(Name="filter", EmitDefaultValue=false)]
        public VisualizationResponseFilter Filter { get; set; }

        /// <summary>
        /// Gets or Sets Drilldown
        /// </summary>
        [DataMember(Name="drilldown", EmitDefaultValue=false)]
        public VisualizationDrilldownResponseModel Drilldown { get; set; }
    }
}
