using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Transfers all old revisions of the electronic document attached to this record from their current storage location to a new electronic store.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Transfers all old revisions of the electronic document attached to this record from their current storage location to a new electronic store.")]
    [DataContract]
    public class TransferRevisions : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public TransferRevisions()
        {
            // Fixed to Record; only the revisions of this record's document move, not the current
            // one.
            TrimType = BaseObjectTypes.Record;
        }
        /// <summary>
        /// New document store
        /// </summary>
        [ApiMember(Name = "TransferRevisionsNewDocumentStore", DataType = "integer", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "TransferRevisionsNewDocumentStore")]
        public ElectronicStoreRef NewDocumentStore
        {
            // Target store, sent as an integer uri.
            get;
            set;
        }
  }


}
