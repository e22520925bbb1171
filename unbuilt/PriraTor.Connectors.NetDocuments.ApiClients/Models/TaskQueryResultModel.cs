using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Query task data
    /// </summary>
    [DataContract]
    public class TaskQueryResultModel
    {
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            /// <summary>
            /// Enum Created for value: Created
            /// </summary>
            [EnumMember(Value = "Created")]
            Created = 1,
            /// <summary>
            /// Enum WaitingForActivation for value: WaitingForActivation
            /// </summary>
            [EnumMember(Value = "WaitingForActivation")]
            WaitingForActivation = 2,
            /// <summary>
            /// Enum WaitingToRun for value: WaitingToRun
            /// </summary>
            [EnumMember(Value = "WaitingToRun")]
            WaitingToRun = 3,
            /// <summary>
            /// Enum Running for value: Running
            /// </summary>
            [EnumMember(Value = "Running")]
            Running = 4,
            /// <summary>
            /// Enum WaitingForChildrenToComplete for value: WaitingForChildrenToComplete
            /// </summary>
            [EnumMember(Value = "WaitingForChildrenToComplete")]
            WaitingForChildrenToComplete = 5,
            /// <summary>
            /// Enum RanToCompletion for value: RanToCompletion
            /// </summary>
            [EnumMember(Value = "RanToCompletion")]
            RanToCompletion = 6,
            /// <summary>
            /// Enum Canceled for value: Canceled
            /// </summary>
            [EnumMember(Value = "Canceled")]
            Canceled = 7,
            /// <summary>
            /// Enum Faulted for value: Faulted
            /// </summary>
            [EnumMember(Value = "Faulted")]
            Faulted = 8        }
        /// <summary>
        /// Task creation status
        /// </summary>
        /// <value>Task creation status</value>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public StatusEnum? Status { get; set; }
        /// <summary>
        /// Gets or Sets CreationOptions
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum CreationOptionsEnum
        {
            /// <summary>
            /// Enum None for value: None
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,
            /// <summary>
            /// Enum PreferFairness for value: PreferFairness
            /// </summary>
            [EnumMember(Value = "PreferFairness")]
            PreferFairness = 2,
            /// <summary>
            /// Enum LongRunning for value: LongRunning
            /// </summary>
            [EnumMember(Value = "LongRunning")]
            LongRunning = 3,
            /// <summary>
            /// Enum AttachedToParent for value: AttachedToParent
            /// </summary>
            [EnumMember(Value = "AttachedToParent")]
            AttachedToParent = 4,
            /// <summary>
            /// Enum DenyChildAttach for value: DenyChildAttach
            /// </summary>
            [EnumMember(Value = "DenyChildAttach")]
            DenyChildAttach = 5,
            /// <summary>
            /// Enum HideScheduler for value: HideScheduler
            /// </summary>
            [EnumMember(Value = "HideScheduler")]
            HideScheduler = 6,
            /// <summary>
            /// Enum RunContinuationsAsynchronously for value: RunContinuationsAsynchronously
            /// </summary>
            [EnumMember(Value = "RunContinuationsAsynchronously")]
            RunContinuationsAsynchronously = 7        }
        /// <summary>
        /// Task creation options
        /// </summary>
        /// <value>Task creation options</value>
        [DataMember(Name="CreationOptions", EmitDefaultValue=false)]
        public CreationOptionsEnum? CreationOptions { get; set; }

        /// <summary>
        /// Gets or Sets Result
        /// </summary>
        [DataMember(Name="Result", EmitDefaultValue=false)]
        public QueryResultModel Result { get; private set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int? Id { get; private set; }

        /// <summary>
        /// Gets or Sets Exception
        /// </summary>
        [DataMember(Name="Exception", EmitDefaultValue=false)]
        public object Exception { get; private set; }

        /// <summary>
        /// Gets or Sets IsCanceled
        /// </summary>
        [DataMember(Name="IsCanceled", EmitDefaultValue=false)]
        public bool? IsCanceled { get; private set; }

        /// <summary>
        /// Gets or Sets IsCompleted
        /// </summary>
        [DataMember(Name="IsCompleted", EmitDefaultValue=false)]
        public bool? IsCompleted { get; private set; }

        /// <summary>
        /// Gets or Sets AsyncState
        /// </summary>
        [DataMember(Name="AsyncState", EmitDefaultValue=false)]
        public object AsyncState { get; private set; }

        /// <summary>
        /// Gets or Sets IsFaulted
        /// </summary>
        [DataMember(Name="IsFaulted", EmitDefaultValue=false)]
        public bool? IsFaulted { get; private set; }
    }
}
