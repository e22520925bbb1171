using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Finalize document review process
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Finalize document review process")]
    [DataContract]
    public class FinalizeDocumentReview : BaseMainObjectMethod
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public FinalizeDocumentReview()
        {
            // Fixed to Record; the base request carries the type, so clients never send it for
            // this action.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Purge old revisions
        /// </summary>
        [ApiMember(Name = "FinalizeDocumentReviewPurgeOldRevisions", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Purge previous revisions")]
        [DataMember(Name = "FinalizeDocumentReviewPurgeOldRevisions")]
        public bool PurgeOldRevisions { get; set; }

    }

    /// <summary>
    /// Remove this record from it's current container and set it's home Location.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Remove this record from it's current container and set it's home Location.")]
    [DataContract]
    public class RemoveFromContainer : BaseMainObjectMethod
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public RemoveFromContainer()
        {
            // Fixed to Record because only records sit in containers; a different type here would
            // route the call to the wrong object kind.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// New Location
        /// </summary>
        [ApiMember(Name = "RemoveFromContainerNewHomeLocation", DataType = "integer", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "RemoveFromContainerNewHomeLocation")]
        public LocationRef NewHomeLocation { get; set; }


  
  }

}
