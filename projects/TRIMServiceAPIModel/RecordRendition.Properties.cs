/*
 * Describes the POST body for updating a RecordRendition child object, with each data member
 * serialized under a name prefixed by "RecordRendition". Every backed property follows one
 * pattern: the getter passes its field and a PropertyIds key to the base class's setPropertyValue,
 * stores the returned value back in the field and returns it; the setter writes the field
 * directly. The metadata scopes members marked Verb GET (dates, size, check-in, store, extension)
 * to reads. ConfidenceLevel, Description, MimeType, NbrPages, Notes, PageNumber and
 * TypeOfRendition carry no Verb. The partial part in RecordRendition.cs adds the file name, Html,
 * HasValidHtml and the notes permissions, keyed by string rather than PropertyIds.
 */
using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/RecordRendition", Verbs = "POST")]
    [Api("Update a RecordRendition object.", BodyParameter = 0)]
    [DataContract]
    public partial class RecordRendition : TrimChildObject
    {

        /// <summary>
        /// One backing field per backed property; each is written by its setter and rewritten by
        /// its getter on every read.
        /// </summary>
        private TrimDateTime _addedOn;
        /// <summary>
        /// Bytes is wrapped as long while the page and confidence counts use int, so sizes beyond
        /// the int range still fit.
        /// </summary>
        private TrimProperty<long> _bytes;
        private LocationRef _checkedInBy;
        private TrimDateTime _checkedInOn;
        private TrimProperty<int> _confidenceLevel;
        private TrimDateTime _dateModified;
        private TrimStringProperty _description;
        /// <summary>
        /// A reference wrapper to the electronic store rather than a plain string; EStoreId is held
        /// separately as text.
        /// </summary>
        private ElectronicStoreRef _eStore;
        private TrimStringProperty _eStoreId;
        private TrimStringProperty _extension;
        private TrimStringProperty _mimeType;
        private TrimProperty<int> _nbrPages;
        private TrimStringProperty _notes;
        private TrimProperty<int> _pageNumber;
        /// <summary>
        /// Holds the RenditionType enum inside TrimProperty, so the getter's cached value keeps the
        /// enum type.
        /// </summary>
        private TrimProperty<RenditionType> _typeOfRendition;

        /// <summary>Returns the value of the property AddedOn.</summary>
        [DataMember(Name = "RecordRenditionAddedOn")]
        [ApiMember(Name = "RecordRenditionAddedOn", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime AddedOn
        {
            get
            {
                // Reassigns the field from setPropertyValue with the AddedOn key; a second read
                // passes in the value cached by the first.
                _addedOn = setPropertyValue(_addedOn, PropertyIds.RecordRenditionAddedOn);
                return _addedOn;
            }
            // A value set here is not final: the next get hands it to setPropertyValue, which may
            // return a different value.
            set { _addedOn = value; }
        }

        /// <summary>Returns the value of the property Bytes.</summary>
        [DataMember(Name = "RecordRenditionBytes")]
        [ApiMember(Name = "RecordRenditionBytes", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> Bytes
        {
            get
            {
                // Resolved under the Bytes key; the ApiMember declares it as integer and scopes it
                // to GET.
                _bytes = setPropertyValue(_bytes, PropertyIds.RecordRenditionBytes);
                return _bytes;
            }
            set { _bytes = value; }
        }

        /// <summary>Returns the value of the property CheckedInBy.</summary>
        [DataMember(Name = "RecordRenditionCheckedInBy")]
        [ApiMember(Name = "RecordRenditionCheckedInBy", DataType = "object", IsRequired = false, Verb = "GET")]
        public LocationRef CheckedInBy
        {
            get
            {
                // Resolved as a LocationRef under the CheckedInBy key; the result replaces the
                // field before it is returned.
                _checkedInBy = setPropertyValue(_checkedInBy, PropertyIds.RecordRenditionCheckedInBy);
                return _checkedInBy;
            }
            set { _checkedInBy = value; }
        }

        /// <summary>Returns the value of the property CheckedInOn.</summary>
        [DataMember(Name = "RecordRenditionCheckedInOn")]
        [ApiMember(Name = "RecordRenditionCheckedInOn", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime CheckedInOn
        {
            get
            {
                _checkedInOn = setPropertyValue(_checkedInOn, PropertyIds.RecordRenditionCheckedInOn);
                return _checkedInOn;
            }
            set { _checkedInOn = value; }
        }

        /// <summary>Returns the value of the property ConfidenceLevel.</summary>
        [DataMember(Name = "RecordRenditionConfidenceLevel")]
        [ApiMember(Name = "RecordRenditionConfidenceLevel", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ConfidenceLevel
        {
            get
            {
                // ConfidenceLevel has no Verb on its ApiMember, so its metadata applies to every
                // verb, unlike the GET-only date fields.
                _confidenceLevel = setPropertyValue(_confidenceLevel, PropertyIds.RecordRenditionConfidenceLevel);
                return _confidenceLevel;
            }
            // Writes the int wrapper as given, with no range check on the confidence value.
            set { _confidenceLevel = value; }
        }

        /// <summary>Returns the value of the property DateModified.</summary>
        [DataMember(Name = "RecordRenditionDateModified")]
        [ApiMember(Name = "RecordRenditionDateModified", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateModified
        {
            get
            {
                _dateModified = setPropertyValue(_dateModified, PropertyIds.RecordRenditionDateModified);
                return _dateModified;
            }
            set { _dateModified = value; }
        }

        /// <summary>Returns the value of the property Description.</summary>
        [DataMember(Name = "RecordRenditionDescription")]
        [ApiMember(Name = "RecordRenditionDescription", DataType = "string", IsRequired = false)]
        public TrimStringProperty Description
        {
            get
            {
                // Description is documented as string for all verbs; the getter resolves it under
                // the Description key.
                _description = setPropertyValue(_description, PropertyIds.RecordRenditionDescription);
                return _description;
            }
            set { _description = value; }
        }

        /// <summary>Returns the value of the property EStore.</summary>
        [DataMember(Name = "RecordRenditionEStore")]
        [ApiMember(Name = "RecordRenditionEStore", DataType = "object", IsRequired = false, Verb = "GET")]
        public ElectronicStoreRef EStore
        {
            get
            {
                // Resolved as an ElectronicStoreRef under the EStore key and cached in _eStore.
                _eStore = setPropertyValue(_eStore, PropertyIds.RecordRenditionEStore);
                return _eStore;
            }
            set { _eStore = value; }
        }

        /// <summary>Returns the value of the property EStoreId.</summary>
        [DataMember(Name = "RecordRenditionEStoreId")]
        [ApiMember(Name = "RecordRenditionEStoreId", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty EStoreId
        {
            get
            {
                // EStoreId is GET-scoped text resolved under its own PropertyIds key, independent
                // of the EStore reference above.
                _eStoreId = setPropertyValue(_eStoreId, PropertyIds.RecordRenditionEStoreId);
                return _eStoreId;
            }
            set { _eStoreId = value; }
        }

        /// <summary>Returns the value of the property Extension.</summary>
        [DataMember(Name = "RecordRenditionExtension")]
        [ApiMember(Name = "RecordRenditionExtension", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Extension
        {
            get
            {
                _extension = setPropertyValue(_extension, PropertyIds.RecordRenditionExtension);
                return _extension;
            }
            set { _extension = value; }
        }

        /// <summary>Returns the value of the property MimeType.</summary>
        [DataMember(Name = "RecordRenditionMimeType")]
        [ApiMember(Name = "RecordRenditionMimeType", DataType = "string", IsRequired = false)]
        public TrimStringProperty MimeType
        {
            get
            {
                // MimeType has no Verb, so its metadata is not limited to GET like Extension's.
                _mimeType = setPropertyValue(_mimeType, PropertyIds.RecordRenditionMimeType);
                return _mimeType;
            }
            set { _mimeType = value; }
        }

        /// <summary>Returns the value of the property NbrPages.</summary>
        [DataMember(Name = "RecordRenditionNbrPages")]
        [ApiMember(Name = "RecordRenditionNbrPages", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> NbrPages
        {
            get
            {
                // NbrPages and PageNumber are both int wrappers without a Verb; each is resolved
                // under its own key.
                _nbrPages = setPropertyValue(_nbrPages, PropertyIds.RecordRenditionNbrPages);
                return _nbrPages;
            }
            set { _nbrPages = value; }
        }


		/// <summary>Determines how the NotesUpdate string and property are handled to be either appended or replace.</summary>
		[ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
		[ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
		[DataMember(Name = "NotesUpdateType")]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }
        /// <summary>Returns the value of the property Notes.</summary>
        [DataMember(Name = "RecordRenditionNotes")]
        [ApiMember(Name = "RecordRenditionNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                // Notes is resolved under the RecordRenditionNotes key; NotesUpdateType above is
                // not involved in this getter.
                _notes = setPropertyValue(_notes, PropertyIds.RecordRenditionNotes);
                return _notes;
            }
            // Writes the notes wrapper directly; any append-or-replace choice is carried
            // separately by NotesUpdateType.
            set { _notes = value; }
        }
        /// <summary>Returns the value of the property PageNumber.</summary>
        [DataMember(Name = "RecordRenditionPageNumber")]
        [ApiMember(Name = "RecordRenditionPageNumber", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> PageNumber
        {
            get
            {
                // Resolved under the PageNumber key and cached; a caller's value from the setter
                // is passed in on the next read.
                _pageNumber = setPropertyValue(_pageNumber, PropertyIds.RecordRenditionPageNumber);
                return _pageNumber;
            }
            set { _pageNumber = value; }
        }
        /// <summary>Returns the value of the property TypeOfRendition.</summary>
        [DataMember(Name = "RecordRenditionTypeOfRendition")]
        [ApiMember(Name = "RecordRenditionTypeOfRendition", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("RecordRenditionTypeOfRendition", typeof(RenditionType))]
        public TrimProperty<RenditionType> TypeOfRendition
        {
            get
            {
                // The ApiMember documents this enum as string, and ApiAllowableValues lists the
                // RenditionType names as the permitted values.
                _typeOfRendition = setPropertyValue(_typeOfRendition, PropertyIds.RecordRenditionTypeOfRendition);
                return _typeOfRendition;
            }
            set { _typeOfRendition = value; }
        }
    }
}
