namespace IXVEVO.GARROLOR.ServiceModel
{
    #region Using Directives

    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    using ServiceStack;

    #endregion

    /// <summary>
    ///   This object contains the properties that are available on a TRIM Revision Object.
    /// 
    ///   When making a request to the server you specify the properties you desire:
    ///   e.g.     http://servername/trim/Revision/12345?properties=RevisionBytes,RevisionCheckedInOn
    ///   
    ///   If no properties are specified the request will default to returning the 
    ///   URI, DateCreated and Title values.
    ///   
    ///   Make sure when specifying properties that you precede them each with 
    ///   <b>Revision</b>
    /// </summary>
    /// <preliminary/>
    [DataContract]
    public class RevisionRef : TrimMainObjectRef
    {
        /// <summary>
        /// Bytes uses long rather than int so that sizes of 2 GB and more fit; an int would
        /// overflow above 2,147,483,647.
        /// </summary>
        private TrimProperty<long> _bytes;
        private TrimDateTime _checkedInOn;
        private TrimDateTime _dateModified;
        private TrimStringProperty _description;
        private TrimStringProperty _documentType;
        private TrimStringProperty _eStoreId;
        private TrimStringProperty _extension;
        private TrimStringProperty _mimeType;
        private TrimProperty<int> _nbrPages;
        private TrimStringProperty _preservationNotes;
        private TrimProperty<bool> _preserve;
        private TrimProperty<int> _revisionNumber;

        /// <summary>
        /// Must stay Revision so that the base class resolves these Revision property ids for the
        /// right object kind.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Revision;
        }

        /// <summary>
        ///   Size of revision in bytes
        /// </summary>
        [DataMember(Name = "RevisionBytes")]
        [ApiMember(Name = "RevisionBytes", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> Bytes
        {
            // Each getter stores back what setPropertyValue returns, so a value given through the
            // setter is handed in first and is replaced by the result.
            get
            {
                // The id must be the one whose name matches the wire name, here RevisionBytes, or
                // clients requesting that name would get a different property's value.
                _bytes = this.setPropertyValue<TrimProperty<long>>(_bytes, PropertyIds.RevisionBytes);
                return _bytes;
            }
            set { _bytes = value; }
        }

        /// <summary>
        ///   Date/time that the revision was checked-in to TRIM
        /// </summary>
        [DataMember(Name = "RevisionCheckedInOn")]
        [ApiMember(Name = "RevisionCheckedInOn", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime CheckedInOn
        {
            get
            {
                _checkedInOn = this.setPropertyValue<TrimDateTime>(_checkedInOn, PropertyIds.RevisionCheckedInOn);
                return _checkedInOn;
            }
            set { _checkedInOn = value; }
        }

        /// <summary>
        ///   Date last modified
        /// </summary>
        [DataMember(Name = "RevisionDateModified")]
        [ApiMember(Name = "RevisionDateModified", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateModified
        {
            get
            {
                _dateModified = this.setPropertyValue<TrimDateTime>(_dateModified, PropertyIds.RevisionDateModified);
                return _dateModified;
            }
            set { _dateModified = value; }
        }

        /// <summary>
        ///   Revision Description.  Often the original file name from which this  
        ///   revision was checked-in.
        /// </summary>
        [DataMember(Name = "RevisionDescription")]
        [ApiMember(Name = "RevisionDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description
        {
            get
            {
                // Description is kept as a plain string; being often a file name, it may repeat
                // what Extension and MimeType hold, and no field here checks them against each
                // other.
                _description = this.setPropertyValue<TrimStringProperty>(_description, PropertyIds.RevisionDescription);
                return _description;
            }
            set { _description = value; }
        }

        /// <summary>
        ///   Document Type of this revision.
        /// </summary>
        [DataMember(Name = "RevisionDocumentType")]
        [ApiMember(Name = "RevisionDocumentType", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty DocumentType
        {
            get
            {
                _documentType = this.setPropertyValue<TrimStringProperty>(_documentType, PropertyIds.RevisionDocumentType);
                return _documentType;
            }
            set { _documentType = value; }
        }

        /// <summary>
        ///   TRIM E-Store Revision Id.
        /// </summary>
        [DataMember(Name = "RevisionEStoreId")]
        [ApiMember(Name = "RevisionEStoreId", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty EStoreId
        {
            get
            {
                _eStoreId = this.setPropertyValue<TrimStringProperty>(_eStoreId, PropertyIds.RevisionEStoreId);
                return _eStoreId;
            }
            set { _eStoreId = value; }
        }

        /// <summary>
        ///   File Extension.
        /// </summary>
        [DataMember(Name = "RevisionExtension")]
        [ApiMember(Name = "RevisionExtension", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Extension
        {
            get
            {
                _extension = this.setPropertyValue<TrimStringProperty>(_extension, PropertyIds.RevisionExtension);
                return _extension;
            }
            set { _extension = value; }
        }

        /// <summary>
        ///   File Mime Type
        /// </summary>
        [DataMember(Name = "RevisionMimeType")]
        [ApiMember(Name = "RevisionMimeType", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty MimeType
        {
            get
            {
                _mimeType = this.setPropertyValue<TrimStringProperty>(_mimeType, PropertyIds.RevisionMimeType);
                return _mimeType;
            }
            set { _mimeType = value; }
        }

        /// <summary>
        ///   Page count for the underlying revision
        /// </summary>
        [DataMember(Name = "RevisionNbrPages")]
        [ApiMember(Name = "RevisionNbrPages", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> NbrPages
        {
            get
            {
                _nbrPages = this.setPropertyValue<TrimProperty<int>>(_nbrPages, PropertyIds.RevisionNbrPages);
                return _nbrPages;
            }
            set { _nbrPages = value; }
        }

        /// <summary>
        ///   Preservation notes for the revision.
        /// </summary>
        [DataMember(Name = "RevisionPreservationNotes")]
        [ApiMember(Name = "RevisionPreservationNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty PreservationNotes
        {
            get
            {
                _preservationNotes = this.setPropertyValue<TrimStringProperty>(_preservationNotes, PropertyIds.RevisionPreservationNotes);
                return _preservationNotes;
            }
            set { _preservationNotes = value; }
        }

        /// <summary>
        ///   Preserve revision forever
        /// </summary>
        [DataMember(Name = "RevisionPreserve")]
        [ApiMember(Name = "RevisionPreserve", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> Preserve
        {
            get
            {
                _preserve = this.setPropertyValue<TrimProperty<bool>>(_preserve, PropertyIds.RevisionPreserve);
                return _preserve;
            }
            set { _preserve = value; }
        }

        /// <summary>
        ///   Revision Number within the container/record.
        ///   Could be Revision 1, 2 or 3
        /// </summary>
        [DataMember(Name = "RevisionRevisionNumber")]
        [ApiMember(Name = "RevisionRevisionNumber", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> RevisionNumber
        {
            get
            {
                _revisionNumber = this.setPropertyValue<TrimProperty<int>>(_revisionNumber, PropertyIds.RevisionRevisionNumber);
                return _revisionNumber;
            }
            set { _revisionNumber = value; }
        }
    }
}
