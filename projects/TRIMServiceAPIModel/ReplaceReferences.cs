using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Replaces all references to this schedule (in records, classifications, record types, origins, check in styles). You can also opt to make the schedule inactive after the references are done and also to keep the existing schedule on records that have been archived or destroyed according this schedule.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Replaces all references to this schedule (in records, classifications, record types, origins, check in styles). You can also opt to make the schedule inactive after the references are done and also to keep the existing schedule on records that have been archived or destroyed according this schedule.")]
    [DataContract]
    public class ReplaceReferences : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public ReplaceReferences()
        {
            // Fixed to Schedule; the route names the schedule being replaced.
            TrimType = BaseObjectTypes.Schedule;
        }
        /// <summary>
        /// Replacement
        /// </summary>
        [ApiMember(Name = "ReplaceReferencesreplacement", DataType = "integer", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "ReplaceReferencesreplacement")]
        public ScheduleRef replacement
        {
            // Schedule that takes over every reference to this one.
            get;
            set;
        }
        /// <summary>
        /// make inactive
        /// </summary>
        [ApiMember(Name = "ReplaceReferencesmakeScheduleInactive", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "ReplaceReferencesmakeScheduleInactive")]
        public bool makeScheduleInactive
        {
            // When true, this schedule is made inactive after the references are replaced.
            get;
            set;
        }
        /// <summary>
        /// replace on already archived records
        /// </summary>
        [ApiMember(Name = "ReplaceReferencesreplaceOnAlreadyArchivedRecords", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "ReplaceReferencesreplaceOnAlreadyArchivedRecords")]
        public bool replaceOnAlreadyArchivedRecords
        {
            // When false, records already archived under this schedule keep it.
            get;
            set;
        }

  }

}
