using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;

// ReSharper disable InconsistentNaming

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public class TodoItemItemReferenceRef : TrimChildObject
    {
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.TodoItemItemReference;
        }

        private TrimStringProperty _details;

        [DataMember(Name = "TodoItemItemReferenceDetails")]
        [ApiMember(Name = "TodoItemItemReferenceDetails", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Details
        {
            get
            {
                _details = base.setPropertyValue(_details, PropertyIds.TodoItemItemReferenceDetails);
                return _details;
            }
            set
            {
                this._details = value;
            }
        }

        /// <summary>
        /// Typed with the same BaseObjectTypes enum that getTrimType returns, so any member of that
        /// enum can be stored here.
        /// </summary>
        private TrimProperty<BaseObjectTypes> _referencedObjectType;

        /// <summary>
        /// Required in the metadata and documented as a string. ApiAllowableValues lists the
        /// BaseObjectTypes members, so changes to that enum change the documented choices.
        /// </summary>
        [DataMember(Name = "TodoItemItemReferenceReferencedObjectType")]
        [ApiMember(Name = "TodoItemItemReferenceReferencedObjectType", DataType = "string", IsRequired = true)]
        [ApiAllowableValues("TodoItemItemReferenceReferencedObjectType", typeof(BaseObjectTypes))]
        public TrimProperty<BaseObjectTypes> ReferencedObjectType
        {
            get
            {
                _referencedObjectType = base.setPropertyValue(_referencedObjectType, PropertyIds.TodoItemItemReferenceReferencedObjectType);
                return _referencedObjectType;
            }
            set
            {
                this._referencedObjectType = value;
            }
        }

        private TrimProperty<long> _referencedObjectUri;

        /// <summary>
        /// Required, and documented with DataType integer because the wrapper holds a long. It has
        /// no Verb, unlike Details.
        /// </summary>
        [DataMember(Name = "TodoItemItemReferenceReferencedObjectUri")]
        [ApiMember(Name = "TodoItemItemReferenceReferencedObjectUri", DataType = "integer", IsRequired = true)]
        public TrimProperty<long> ReferencedObjectUri
        {
            get
            {
                _referencedObjectUri = base.setPropertyValue(_referencedObjectUri, PropertyIds.TodoItemItemReferenceReferencedObjectUri);
                return _referencedObjectUri;
            }
            set
            {
                this._referencedObjectUri = value;
            }
        }

        private TrimProperty<TodoReferenceType> _referenceType;

        [DataMember(Name = "TodoItemItemReferenceReferenceType")]
        [ApiMember(Name = "TodoItemItemReferenceReferenceType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("TodoItemItemReferenceReferenceType", typeof(TodoReferenceType))]
        public TrimProperty<TodoReferenceType> ReferenceType
        {
            get
            {
                _referenceType = base.setPropertyValue(_referenceType, PropertyIds.TodoItemItemReferenceReferenceType);
                return _referenceType;
            }
            set
            {
                this._referenceType = value;
            }
        }

        private TrimProperty<int> _sequenceNbr;

        /// <summary>
        /// The only int wrapper in these models; it is still documented with DataType integer.
        /// </summary>
        [DataMember(Name = "TodoItemItemReferenceSequenceNbr")]
        [ApiMember(Name = "TodoItemItemReferenceSequenceNbr", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> SequenceNbr
        {
            get
            {
                _sequenceNbr = base.setPropertyValue(_sequenceNbr, PropertyIds.TodoItemItemReferenceSequenceNbr);
                return _sequenceNbr;
            }
            set
            {
                this._sequenceNbr = value;
            }
        }
    }
}
