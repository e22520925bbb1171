using System;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This type represents the Record data that is offline in an Offline container.
    /// </summary>
    [Route("/OfflineRecord", "POST")]
    [Api(Description="Update a OfflineRecord object.", BodyParameter=0)]
    [DataContract]
    public class OfflineRecord
        : TrimMainObject, IReturn<OfflineRecordsResponse>
        , IReturn 
    {
        /// <summary>
        /// Each property below follows one pattern: the getter passes its backing field to
        /// setPropertyValue with the matching PropertyIds entry, stores the result back in the
        /// field and returns it. The DataMember name, ApiMember name and PropertyIds entry all
        /// carry the same string, so renaming one without the others breaks the mapping.
        /// </summary>
        TrimStringProperty _authorName;
        /// <summary>
        /// The user name of the author that this record was created for.
        /// </summary>
        [DataMember(Name = "OfflineRecordAuthorName")]
        [ApiMember(Name="OfflineRecordAuthorName", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty AuthorName
        {
            // Reading AuthorName overwrites _authorName with what setPropertyValue returns, so a
            // value assigned through the setter may be replaced on the next read.
            get 
            {
                _authorName = this.setPropertyValue(_authorName, PropertyIds.OfflineRecordAuthorName);
                return _authorName;
            }
            // The setter only stores the field; the next get passes it through setPropertyValue
            // again.
            set { _authorName = value; }
        }
        
        /// <summary>
        /// ApiMember marks this with Verb GET, so it is described to clients as a value they read
        /// rather than one they send.
        /// </summary>
        TrimProperty<bool> _autoCheckin;
        /// <summary>
        /// True if this record was checked out with the option to check back in when the container was checked back in.
        /// When True, the record will remain offline until the record check back in.
        /// </summary>
        [DataMember(Name = "OfflineRecordAutoCheckin")]
        [ApiMember(Name="OfflineRecordAutoCheckin", DataType="boolean", IsRequired=false, Verb="GET")]
        public TrimProperty<bool> AutoCheckin
        {
            get 
            {
                // Same read pattern as AuthorName, keyed by OfflineRecordAutoCheckin.
                _autoCheckin = this.setPropertyValue(_autoCheckin, PropertyIds.OfflineRecordAutoCheckin);
                return _autoCheckin;
            }
            set { _autoCheckin = value; }
        }
        
        /// <summary>
        /// This is a TrimProperty&lt;int&gt;, so a count beyond the int range cannot be held here.
        /// </summary>
        TrimProperty<int> _containedItemsCount;
        /// <summary>
        /// Get the number of items in the container for this OfflineRecord
        /// </summary>
        [DataMember(Name = "OfflineRecordContainedItemsCount")]
        [ApiMember(Name="OfflineRecordContainedItemsCount", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<int> ContainedItemsCount
        {
            get 
            {
                _containedItemsCount = this.setPropertyValue(_containedItemsCount, PropertyIds.OfflineRecordContainedItemsCount);
                return _containedItemsCount;
            }
            set { _containedItemsCount = value; }
        }
        
        /// <summary>
        /// Unlike most properties here, this ApiMember has no Verb restriction, and the property is
        /// typed OfflineRecordRef, a reference to another offline record rather than to an online
        /// Record.
        /// </summary>
        OfflineRecordRef _container;
        /// <summary>
        /// Gets the container that this OfflineRecord data is in. 
        /// </summary>
        [DataMember(Name = "OfflineRecordContainer")]
        [ApiMember(Name="OfflineRecordContainer", DataType="object", IsRequired=false)]
        public OfflineRecordRef Container
        {
            get 
            {
                // The returned reference replaces the cached field on every read.
                _container = this.setPropertyValue(_container, PropertyIds.OfflineRecordContainer);
                return _container;
            }
            set { _container = value; }
        }
        
        /// <summary>
        /// ContainerRecord is a RecordRef into the online database, while Container is an
        /// OfflineRecordRef; the two are not interchangeable.
        /// </summary>
        RecordRef _containerRecord;
        /// <summary>
        /// Gets the Record that represents this container. I.E. if this record data is a file or folder, ContainerRecord
        /// is the record that represents that folder in the TRIM database. Or if this record data is a record attachment 
        /// ContainerRecord is the container record.
        /// </summary>
        [DataMember(Name = "OfflineRecordContainerRecord")]
        [ApiMember(Name="OfflineRecordContainerRecord", DataType="object", IsRequired=false, Verb="GET")]
        public RecordRef ContainerRecord
        {
            get 
            {
                _containerRecord = this.setPropertyValue(_containerRecord, PropertyIds.OfflineRecordContainerRecord);
                return _containerRecord;
            }
            set { _containerRecord = value; }
        }
        
        TrimStringProperty _containerTitle;
        /// <summary>
        /// The title of the container.
        /// </summary>
        [DataMember(Name = "OfflineRecordContainerTitle")]
        [ApiMember(Name="OfflineRecordContainerTitle", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty ContainerTitle
        {
            get 
            {
                _containerTitle = this.setPropertyValue(_containerTitle, PropertyIds.OfflineRecordContainerTitle);
                return _containerTitle;
            }
            set { _containerTitle = value; }
        }
        
        TrimDateTime _dateCheckedOut;
        /// <summary>
        /// The date/time that this record was checked out offline.
        /// </summary>
        [DataMember(Name = "OfflineRecordDateCheckedOut")]
        [ApiMember(Name="OfflineRecordDateCheckedOut", DataType="object", IsRequired=false, Verb="GET")]
        public TrimDateTime DateCheckedOut
        {
            get 
            {
                _dateCheckedOut = this.setPropertyValue(_dateCheckedOut, PropertyIds.OfflineRecordDateCheckedOut);
                return _dateCheckedOut;
            }
            set { _dateCheckedOut = value; }
        }
        
        TrimDateTime _dateCreated;
        /// <summary>
        /// The date/time that this record offline was created at.
        /// </summary>
        [DataMember(Name = "OfflineRecordDateCreated")]
        [ApiMember(Name="OfflineRecordDateCreated", DataType="object", IsRequired=false, Verb="GET")]
        public TrimDateTime DateCreated
        {
            get 
            {
                _dateCreated = this.setPropertyValue(_dateCreated, PropertyIds.OfflineRecordDateCreated);
                return _dateCreated;
            }
            set { _dateCreated = value; }
        }
        
        /// <summary>
        /// DateModified and DateModifiedAtCheckout are kept as separate fields so the offline edit
        /// time can be compared with the online state captured at checkout.
        /// </summary>
        TrimDateTime _dateModified;
        /// <summary>
        /// The date/time this record was offline modified. This is used for comparing newer records back with the older records.
        /// </summary>
        [DataMember(Name = "OfflineRecordDateModified")]
        [ApiMember(Name="OfflineRecordDateModified", DataType="object", IsRequired=false, Verb="GET")]
        public TrimDateTime DateModified
        {
            get 
            {
                _dateModified = this.setPropertyValue(_dateModified, PropertyIds.OfflineRecordDateModified);
                return _dateModified;
            }
            set { _dateModified = value; }
        }
        
        /// <summary>
        /// Holds the online modification time captured when the record was checked out, not the
        /// time of the offline edit.
        /// </summary>
        TrimDateTime _dateModifiedAtCheckout;
        /// <summary>
        /// If this record offline has been modified this will be the date & time of the last modified record that is online, which is the newest version at checkout time. 
        /// </summary>
        [DataMember(Name = "OfflineRecordDateModifiedAtCheckout")]
        [ApiMember(Name="OfflineRecordDateModifiedAtCheckout", DataType="object", IsRequired=false, Verb="GET")]
        public TrimDateTime DateModifiedAtCheckout
        {
            get 
            {
                _dateModifiedAtCheckout = this.setPropertyValue(_dateModifiedAtCheckout, PropertyIds.OfflineRecordDateModifiedAtCheckout);
                return _dateModifiedAtCheckout;
            }
            set { _dateModifiedAtCheckout = value; }
        }
        
        /// <summary>
        /// A null value is expected for folders and for electronic records without an extension;
        /// callers must not assume a value is present.
        /// </summary>
        TrimStringProperty _extension;
        /// <summary>
        /// For electronic records this is the extension of this record. Null for folders or electronic records (like URLs) with no extensions.
        /// </summary>
        [DataMember(Name = "OfflineRecordExtension")]
        [ApiMember(Name="OfflineRecordExtension", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty Extension
        {
            get 
            {
                _extension = this.setPropertyValue(_extension, PropertyIds.OfflineRecordExtension);
                return _extension;
            }
            set { _extension = value; }
        }
        
        /// <summary>
        /// FileName holds the document part of the path, while FullFileName holds the whole path or
        /// URL; for a URL the two can be the same string.
        /// </summary>
        TrimStringProperty _fileName;
        /// <summary>
        /// For electronic records this will be the document part of this record’s path. For example, if this record’s path
        /// is C:\mydoc.doc, the document part would be mydoc.doc. If this record’s path is HTTP://www.yahoo.com, the document part 
        /// of the path is the string HTTP://www.yahoo.com. For folders the FileName will be the whole filename and can be found in 
        /// the Convenient mode.
        /// </summary>
        [DataMember(Name = "OfflineRecordFileName")]
        [ApiMember(Name="OfflineRecordFileName", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty FileName
        {
            get 
            {
                _fileName = this.setPropertyValue(_fileName, PropertyIds.OfflineRecordFileName);
                return _fileName;
            }
            set { _fileName = value; }
        }
        
        TrimStringProperty _fileType;
        /// <summary>
        /// The Type of the file. One of the Defined File Types in records management admin tool.
        /// </summary>
        [DataMember(Name = "OfflineRecordFileType")]
        [ApiMember(Name="OfflineRecordFileType", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty FileType
        {
            get 
            {
                _fileType = this.setPropertyValue(_fileType, PropertyIds.OfflineRecordFileType);
                return _fileType;
            }
            set { _fileType = value; }
        }
        
        TrimStringProperty _fullFileName;
        /// <summary>
        /// For electronic records this will be the path of the file or Url. For folders the FullFileName will be the whole filename and can be found in 
        /// the SQL mode for the FileName.
        /// </summary>
        [DataMember(Name = "OfflineRecordFullFileName")]
        [ApiMember(Name="OfflineRecordFullFileName", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty FullFileName
        {
            get 
            {
                _fullFileName = this.setPropertyValue(_fullFileName, PropertyIds.OfflineRecordFullFileName);
                return _fullFileName;
            }
            set { _fullFileName = value; }
        }
        
        /// <summary>
        /// IsADocument and IsAFolder are separate booleans, each read under its own PropertyIds
        /// entry; the code does not keep them consistent with each other.
        /// </summary>
        TrimProperty<bool> _isADocument;
        /// <summary>
        /// Returns True if the current OfflineRecord is a document, also known as an electronic record.
        /// This property is an alias for offlineRecord.kind == OfflineRecordKind.Electronic also known as
        /// the 'type' of OfflineRecord as seen in the trim windows client.
        /// </summary>
        [DataMember(Name = "OfflineRecordIsADocument")]
        [ApiMember(Name="OfflineRecordIsADocument", DataType="boolean", IsRequired=false, Verb="GET")]
        public TrimProperty<bool> IsADocument
        {
            get 
            {
                _isADocument = this.setPropertyValue(_isADocument, PropertyIds.OfflineRecordIsADocument);
                return _isADocument;
            }
            set { _isADocument = value; }
        }
        
        TrimProperty<bool> _isAFolder;
        /// <summary>
        /// Returns True if the current OfflineRecord is a folder, also known as a paper record.
        /// This property is an alias for offlineRecord.kind == OfflineRecordKind.Paper also known as
        /// the 'type' of OfflineRecord as seen in the trim windows client.
        /// </summary>
        [DataMember(Name = "OfflineRecordIsAFolder")]
        [ApiMember(Name="OfflineRecordIsAFolder", DataType="boolean", IsRequired=false, Verb="GET")]
        public TrimProperty<bool> IsAFolder
        {
            get 
            {
                _isAFolder = this.setPropertyValue(_isAFolder, PropertyIds.OfflineRecordIsAFolder);
                return _isAFolder;
            }
            set { _isAFolder = value; }
        }
        
        /// <summary>
        /// Kept for compatibility; the summary notes it is deprecated in favour of
        /// OfflineRecordPseudo objects.
        /// </summary>
        TrimProperty<bool> _isEmptyContainer;
        /// <summary>
        /// Deprecated since 8.1, Use OfflineRecordPseudo object instead of records with this property set.
        /// Returns True if the offline record was checked out of a container record (IsFolder or IsDocument == false) which
        /// was empty at the time of checkout.
        /// This property is used internally to store the list of offline containers that were empty at the time of checkout.
        /// This property can be true when the record checked out is a place holder for empty containers or has the ekEmptyContainer
        /// status value.
        /// </summary>
        [DataMember(Name = "OfflineRecordIsEmptyContainer")]
        [ApiMember(Name="OfflineRecordIsEmptyContainer", DataType="boolean", IsRequired=false, Verb="GET")]
        public TrimProperty<bool> IsEmptyContainer
        {
            get 
            {
                _isEmptyContainer = this.setPropertyValue(_isEmptyContainer, PropertyIds.OfflineRecordIsEmptyContainer);
                return _isEmptyContainer;
            }
            set { _isEmptyContainer = value; }
        }
        
        /// <summary>
        /// An int revision number as reported by the server; nothing here increments it.
        /// </summary>
        TrimProperty<int> _nextRevision;
        /// <summary>
        /// Shows the next revision number that a record will have when checked back in.
        /// </summary>
        [DataMember(Name = "OfflineRecordNextRevision")]
        [ApiMember(Name="OfflineRecordNextRevision", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<int> NextRevision
        {
            get 
            {
                _nextRevision = this.setPropertyValue(_nextRevision, PropertyIds.OfflineRecordNextRevision);
                return _nextRevision;
            }
            set { _nextRevision = value; }
        }
        
        RecordRef _record;
        /// <summary>
        /// Get a record that represents the on-line version of this OfflineRecord.
        /// </summary>
        [DataMember(Name = "OfflineRecordRecord")]
        [ApiMember(Name="OfflineRecordRecord", DataType="object", IsRequired=false, Verb="GET")]
        public RecordRef Record
        {
            get 
            {
                _record = this.setPropertyValue(_record, PropertyIds.OfflineRecordRecord);
                return _record;
            }
            set { _record = value; }
        }
        
        /// <summary>
        /// A string rather than a number because multi-volume records use the form 'volume-piece'.
        /// </summary>
        TrimStringProperty _recordNumber;
        /// <summary>
        /// The record number of this record. This is the number assigned to the record by the TRIM system.
        /// For multi-volume records the number will be of the form 'volume-piece'.
        /// </summary>
        [DataMember(Name = "OfflineRecordRecordNumber")]
        [ApiMember(Name="OfflineRecordRecordNumber", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty RecordNumber
        {
            get 
            {
                _recordNumber = this.setPropertyValue(_recordNumber, PropertyIds.OfflineRecordRecordNumber);
                return _recordNumber;
            }
            set { _recordNumber = value; }
        }
        
        /// <summary>
        /// -1 stands for no record, so a check for 0 will not detect the absence of a record.
        /// </summary>
        TrimProperty<long> _recordUri;
        /// <summary>
        /// The TRIMUri of the record this offline OfflineRecord represents, or -1 if no record.
        /// </summary>
        [DataMember(Name = "OfflineRecordRecordUri")]
        [ApiMember(Name="OfflineRecordRecordUri", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<long> RecordUri
        {
            get 
            {
                _recordUri = this.setPropertyValue(_recordUri, PropertyIds.OfflineRecordRecordUri);
                return _recordUri;
            }
            set { _recordUri = value; }
        }
        
        /// <summary>
        /// A long, so sizes beyond 2 GB fit; the summary ties the value to electronic records.
        /// </summary>
        TrimProperty<long> _size;
        /// <summary>
        /// If the record represents an electronic record then this is the total physical size in bytes.
        /// </summary>
        [DataMember(Name = "OfflineRecordSize")]
        [ApiMember(Name="OfflineRecordSize", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<long> Size
        {
            get 
            {
                _size = this.setPropertyValue(_size, PropertyIds.OfflineRecordSize);
                return _size;
            }
            set { _size = value; }
        }
        
        /// <summary>
        /// ApiAllowableValues publishes the OfflineStatus names, and ApiMember declares the type as
        /// string, so the enum is described to clients by name.
        /// </summary>
        TrimProperty<OfflineStatus> _status;
        /// <summary>
        /// Gets the status of the item when it was saved. 
        /// </summary>
        [DataMember(Name = "OfflineRecordStatus")]
        [ApiAllowableValues("OfflineRecordStatus", typeof(OfflineStatus))]
        [ApiMember(Name="OfflineRecordStatus", DataType="string", IsRequired=false, Verb="GET")]
        public TrimProperty<OfflineStatus> Status
        {
            get 
            {
                _status = this.setPropertyValue(_status, PropertyIds.OfflineRecordStatus);
                return _status;
            }
            set { _status = value; }
        }
        
        /// <summary>
        /// Title is the only property in this class marked IsRequired=true and has no GET
        /// restriction, so update requests are expected to supply it.
        /// </summary>
        TrimStringProperty _title;
        /// <summary>
        /// The title of the offline record.
        /// </summary>
        [DataMember(Name = "OfflineRecordTitle")]
        [ApiMember(Name="OfflineRecordTitle", DataType="string", IsRequired=true)]
        public TrimStringProperty Title
        {
            get 
            {
                _title = this.setPropertyValue(_title, PropertyIds.OfflineRecordTitle);
                return _title;
            }
            set { _title = value; }
        }
        
        /// <summary>
        /// The returned BaseObjectTypes value must match this class; a wrong value would tie the
        /// object to another server type.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.OfflineRecord;
        }
    }
}
