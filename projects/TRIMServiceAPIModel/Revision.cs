/*
 * Models a revision object as a ServiceStack message POSTed to /Revision, and IReturn types the
 * reply as RevisionsResponse. Most data properties follow a field-plus-getter pattern. Each getter
 * passes its backing field and a key to the inherited setPropertyValue, saves the result in the
 * field and returns it, while setters store values directly. HasValidHtml and Html use literal
 * string keys instead of PropertyIds, and they carry no prefixed name or ApiMember metadata.
 * TransferRevisionStorageInPlace is a plain auto-property, and getTrimType reports
 * BaseObjectTypes.Revision to the base class.
 */
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// The route lists only POST; the Api attribute supplies the summary and body-parameter
    /// metadata for ServiceStack's API documentation.
    /// </summary>
    [Route("/Revision", Verbs = "POST")]
    [Api("Update a Revision object.", BodyParameter = 0)]
    [DataContract]
    public class Revision : TrimMainObject, IReturn<RevisionsResponse>
    {
        /// <summary>
        /// Backing fields, one per wrapped property. Note that _html is a plain string, while other
        /// text values use TrimStringProperty wrappers.
        /// </summary>
        private BooleanWithReason _hasValidHtml;
        private string _html;
        private TrimProperty<long> _bytes;
        private LocationRef _checkedInBy;
        private TrimDateTime _checkedInOn;
        private TrimDateTime _dateModified;
        private TrimStringProperty _description;
        private TrimStringProperty _documentType;
        private ElectronicStoreRef _eStore;
        private TrimStringProperty _eStoreId;
        private TrimStringProperty _extension;
        private TrimStringProperty _mimeType;
        private TrimProperty<int> _nbrPages;
        private TrimStringProperty _preservationNotes;
        private TrimProperty<bool> _preserve;
        private RecordRef _record;
        private TrimProperty<int> _revisionNumber;

        /// <summary>
        /// Transfers the electronic document attached to this revision from its current storage location to a new electronic store at the specified location
        /// </summary>
        [DataMember(IsRequired = false)]
        [ApiMember(Name = "TransferRevisionStorageInPlace", DataType = "object", IsRequired = false, Verb = "POST",
            Description = "Transfers the electronic document attached to this revision from its current storage location to a new electronic store at the specified location")
        ]
        [MainObjectActionProperty]
        [MainActionRoute]
        public TransferRevisionStorageInPlace TransferRevisionStorageInPlace { get; set; }

        /// <summary>
        /// DataMember has no Name here, so it serializes under the bare property name HasValidHtml;
        /// with no ApiMember it has no member-level API metadata.
        /// </summary>
        [DataMember]
        public BooleanWithReason HasValidHtml
        {
            get
            {
                // The key is the bare string "HasValidHtml" rather than a PropertyIds member, so
                // the compiler cannot catch a misspelling as it would for PropertyIds.
                _hasValidHtml = setPropertyValue(_hasValidHtml, "HasValidHtml");
                return _hasValidHtml;
            }
            set
            {
                _hasValidHtml = value;
            }
        }

        /// <summary>
        /// Html is a raw string, not a TrimStringProperty, and it serializes under the unprefixed
        /// name Html.
        /// </summary>
        [DataMember]
        public string Html
        {
            get
            {
                // The key is the literal "Html"; as with the other getters, the field is
                // overwritten by what setPropertyValue returns.
                _html = setPropertyValue(_html, "Html");
                return _html;
            }
            set
            {
                _html = value;
            }
        }

        /// <summary>
        /// Supplies BaseObjectTypes.Revision as this DTO's object type through the protected
        /// override.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Revision;
        }

        /// <summary>
        /// Held as TrimProperty&lt;long&gt;, so sizes beyond the int range fit; ApiMember still
        /// reports it as integer.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionBytes")]
        [ApiMember(Name = "RevisionBytes", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> Bytes
        {
            get
            {
                _bytes = setPropertyValue(_bytes, PropertyIds.RevisionBytes);
                return _bytes;
            }
            set
            {
                _bytes = value;
            }
        }

        /// <summary>
        /// CheckedInBy and CheckedInOn are separate fields with separate keys, so reading one does
        /// not refresh the other.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionCheckedInBy")]
        [ApiMember(Name = "RevisionCheckedInBy", DataType = "object", IsRequired = false, Verb = "GET")]
        public LocationRef CheckedInBy
        {
            get
            {
                _checkedInBy = setPropertyValue(_checkedInBy, PropertyIds.RevisionCheckedInBy);
                return _checkedInBy;
            }
            set
            {
                _checkedInBy = value;
            }
        }

        /// <summary>
        /// A TrimDateTime serialized as RevisionCheckedInOn and reported as object for GET.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionCheckedInOn")]
        [ApiMember(Name = "RevisionCheckedInOn", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime CheckedInOn
        {
            get
            {
                _checkedInOn = setPropertyValue(_checkedInOn, PropertyIds.RevisionCheckedInOn);
                return _checkedInOn;
            }
            set
            {
                _checkedInOn = value;
            }
        }

        /// <summary>
        /// Uses PropertyIds.RevisionDateModified, which is distinct from CheckedInOn's key.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionDateModified")]
        [ApiMember(Name = "RevisionDateModified", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateModified
        {
            get
            {
                _dateModified = setPropertyValue(_dateModified, PropertyIds.RevisionDateModified);
                return _dateModified;
            }
            set
            {
                _dateModified = value;
            }
        }

        /// <summary>
        /// The property name matches Request.Description, but the serialized name
        /// RevisionDescription and the key RevisionDescription keep the two distinct.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionDescription")]
        [ApiMember(Name = "RevisionDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description
        {
            get
            {
                _description = setPropertyValue(_description, PropertyIds.RevisionDescription);
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// DocumentType is a string wrapper reported as string and tied to GET.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionDocumentType")]
        [ApiMember(Name = "RevisionDocumentType", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty DocumentType
        {
            get
            {
                _documentType = setPropertyValue(_documentType, PropertyIds.RevisionDocumentType);
                return _documentType;
            }
            set
            {
                _documentType = value;
            }
        }

        /// <summary>
        /// EStore holds the store reference, and EStoreId, below, holds a separate string; each has
        /// its own field and key.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionEStore")]
        [ApiMember(Name = "RevisionEStore", DataType = "object", IsRequired = false, Verb = "GET")]
        public ElectronicStoreRef EStore
        {
            get
            {
                _eStore = setPropertyValue(_eStore, PropertyIds.RevisionEStore);
                return _eStore;
            }
            set
            {
                _eStore = value;
            }
        }

        /// <summary>
        /// EStoreId is serialized as RevisionEStoreId and refreshed on read with
        /// PropertyIds.RevisionEStoreId.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionEStoreId")]
        [ApiMember(Name = "RevisionEStoreId", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty EStoreId
        {
            get
            {
                _eStoreId = setPropertyValue(_eStoreId, PropertyIds.RevisionEStoreId);
                return _eStoreId;
            }
            set
            {
                _eStoreId = value;
            }
        }

        /// <summary>
        /// Extension and MimeType are independent string wrappers, each read through its own key.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionExtension")]
        [ApiMember(Name = "RevisionExtension", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Extension
        {
            get
            {
                _extension = setPropertyValue(_extension, PropertyIds.RevisionExtension);
                return _extension;
            }
            set
            {
                _extension = value;
            }
        }

        [DataMember(IsRequired = false, Name = "RevisionMimeType")]
        [ApiMember(Name = "RevisionMimeType", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty MimeType
        {
            get
            {
                _mimeType = setPropertyValue(_mimeType, PropertyIds.RevisionMimeType);
                return _mimeType;
            }
            set
            {
                _mimeType = value;
            }
        }

        /// <summary>
        /// The page count is held as TrimProperty&lt;int&gt; and reported as integer.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionNbrPages")]
        [ApiMember(Name = "RevisionNbrPages", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> NbrPages
        {
            get
            {
                _nbrPages = setPropertyValue(_nbrPages, PropertyIds.RevisionNbrPages);
                return _nbrPages;
            }
            set
            {
                _nbrPages = value;
            }
        }

        /// <summary>
        /// PreservationNotes has no Verb in its ApiMember, so the metadata does not mark it as GET.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionPreservationNotes")]
        [ApiMember(Name = "RevisionPreservationNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty PreservationNotes
        {
            get
            {
                _preservationNotes = setPropertyValue(_preservationNotes, PropertyIds.RevisionPreservationNotes);
                return _preservationNotes;
            }
            set
            {
                _preservationNotes = value;
            }
        }

        /// <summary>
        /// Preserve also carries no Verb; it is a TrimProperty&lt;bool&gt; reported as boolean.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionPreserve")]
        [ApiMember(Name = "RevisionPreserve", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> Preserve
        {
            get
            {
                _preserve = setPropertyValue(_preserve, PropertyIds.RevisionPreserve);
                return _preserve;
            }
            set
            {
                _preserve = value;
            }
        }

        /// <summary>
        /// Serialized as RevisionRecord and refreshed with PropertyIds.RevisionRecord on each read.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionRecord")]
        [ApiMember(Name = "RevisionRecord", DataType = "object", IsRequired = false, Verb = "GET")]
        public RecordRef Record
        {
            get
            {
                _record = setPropertyValue(_record, PropertyIds.RevisionRecord);
                return _record;
            }
            set
            {
                _record = value;
            }
        }

        /// <summary>
        /// The serialized name repeats the word, RevisionRevisionNumber, because the Revision
        /// prefix is added to a property name that already starts with it.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RevisionRevisionNumber")]
        [ApiMember(Name = "RevisionRevisionNumber", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> RevisionNumber
        {
            get
            {
                // The write-back on read means the field can change between two reads without any
                // setter call.
                _revisionNumber = setPropertyValue(_revisionNumber, PropertyIds.RevisionRevisionNumber);
                return _revisionNumber;
            }
            set
            {
                _revisionNumber = value;
            }
        }
    }
}
