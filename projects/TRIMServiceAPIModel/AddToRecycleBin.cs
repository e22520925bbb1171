using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Adds this record to the recycle bin. The record will no longer be available for normal record activities. Allows you to also specify whether to add a notes entry.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Adds this record to the recycle bin. The record will no longer be available for normal record activities. Allows you to also specify whether to add a notes entry.")]
    [DataContract]
    public class AddToRecycleBin : BaseMainObjectMethod
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public AddToRecycleBin()
        {
            // Fixed to Record; only records go to the recycle bin.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Reason for adding to the recycle bin
        /// </summary>
        [ApiAllowableValues("AddToRecycleBinReason", typeof(RecycleReasons))]
        [ApiMember(Name = "AddToRecycleBinReason", DataType = "string", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "AddToRecycleBinReason")]
        public RecycleReasons Reason
        {
            // Sent as the enum name string. When it is omitted, the value is the enum default.
            get;
            set;
        }
        /// <summary>
        /// Additional notes. If not null, this value will be added as a notes entry. If null, then entry will be NOT be added (unless AddGenericNotesEntry is set true).
        /// </summary>
        [ApiMember(Name = "AddToRecycleBinNotesEntry", DataType = "string", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "AddToRecycleBinNotesEntry")]
        public string NotesEntry
        {
            // Null means no specific note. A generic entry is still written when
            // AddGenericNotesEntry is true.
            get;
            set;
        }
        /// <summary>
        /// Add a generic notes entry
        /// </summary>
        [ApiMember(Name = "AddToRecycleBinAddGenericNotesEntry", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "AddToRecycleBinAddGenericNotesEntry")]
        public bool AddGenericNotesEntry
        {
            // Only matters when NotesEntry is null, as the NotesEntry description states.
            get;
            set;
        }

   }

}
