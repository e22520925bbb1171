using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Restores the record back from the recycle bin. The record will be restored to the state it was in prior to being placed in the recycle bin.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Restores the record back from the recycle bin. The record will be restored to the state it was in prior to being placed in the recycle bin.")]
    [DataContract]
    public class RestoreFromRecycleBin : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public RestoreFromRecycleBin()
        {
            // Fixed to Record; the record returns to its state from before recycling.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// add notes
        /// </summary>
        [ApiMember(Name = "RestoreFromRecycleBinAddNotesEntry", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "RestoreFromRecycleBinAddNotesEntry")]
        public bool AddNotesEntry
        {
            // When it is omitted, the value is false, so no notes entry is added.
            get;
            set;
        }


  }


}
