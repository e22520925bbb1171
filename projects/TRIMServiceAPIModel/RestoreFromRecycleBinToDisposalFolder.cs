using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Restores the record back from the recycle bin and places it in the nominated disposal folder.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Restores the record back from the recycle bin and places it in the nominated disposal folder.")]
    [DataContract]
    public class RestoreFromRecycleBinToDisposalFolder : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public RestoreFromRecycleBinToDisposalFolder()
        {
            // Fixed to Record. Unlike RestoreFromRecycleBin, this also files the record into
            // ToFolder.
            TrimType = BaseObjectTypes.Record;
        }
        /// <summary>
        /// Disposal folder
        /// </summary>
        [ApiMember(Name = "RestoreFromRecycleBinToDisposalFolderToFolder", DataType = "integer", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "RestoreFromRecycleBinToDisposalFolderToFolder")]
        public RecordRef ToFolder
        {
            // Destination folder record, sent as an integer uri.
            get;
            set;
        }
        /// <summary>
        /// add notes
        /// </summary>
        [ApiMember(Name = "RestoreFromRecycleBinToDisposalFolderAddNotesEntry", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "RestoreFromRecycleBinToDisposalFolderAddNotesEntry")]
        public bool AddNotesEntry
        {
            // When it is omitted, the value is false, so no notes entry is added.
            get;
            set;
        }


  }


}
