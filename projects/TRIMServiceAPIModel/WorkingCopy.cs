/*
 * Describes a WorkingCopy as a main object, not a child, posted to /WorkingCopy and typed to
 * return WorkingCopysResponse. Its thirteen properties each wrap a private field. The getter
 * passes the field and its PropertyIds entry through setPropertyValue, stores the result and
 * returns it. The setter stores the value directly. Only LockExpiryDate and LockString lack
 * Verb="GET" in their API metadata. Title is the only property marked required. Wire names are
 * prefixed with WorkingCopy.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.SDK;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/WorkingCopy", "POST")]
    [Api(Description="Update a WorkingCopy object.", BodyParameter=0)]
    [DataContract]
    public class WorkingCopy : TrimMainObject, IReturn<WorkingCopysResponse>
    {
        /// <summary>
        /// One backing field per property, all null until set or read. Paired fields such as
        /// _record and _recordUri, and _store and _storeId, are separate and never synchronised in
        /// this class.
        /// </summary>
        LocationRef _author;
        TrimDateTime _dateModified;
        TrimStringProperty _extension;
        TrimStringProperty _fullFileName;
        TrimDateTime _lockExpiryDate;
        TrimStringProperty _lockString;
        RecordRef _record;
        TrimProperty<long> _recordUri;
        TrimProperty<int> _revision;
        TrimProperty<long> _size;
        ElectronicStoreRef _store;
        TrimStringProperty _storeId;
        TrimStringProperty _title;
        /// <summary>
        /// getTrimType reports BaseObjectTypes.WorkingCopy to the base class, which is the only
        /// place this type's object type is declared.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.WorkingCopy;
        }
        /// <summary>Gets\Sets the author.</summary>
        /// <value>The author.</value>
        [DataMember(Name="WorkingCopyAuthor")]
        [ApiMember(Name="WorkingCopyAuthor", DataType="object", IsRequired=false, Verb="GET")]
        public LocationRef Author
        {
            get
            {
                // The getter caches setPropertyValue's result in _author, so later reads pass that
                // cached value back in.
                _author = this.setPropertyValue<LocationRef>(_author, PropertyIds.WorkingCopyAuthor);
                return _author;
            }
            set
            {
                // Assigning here skips setPropertyValue; the value passes through it only on the
                // next get.
                _author = value;
            }
        }
        /// <summary>Gets\Sets the date modified.</summary>
        /// <value>The date modified.</value>
        [DataMember(Name="WorkingCopyDateModified")]
        [ApiMember(Name="WorkingCopyDateModified", DataType="object", IsRequired=false, Verb="GET")]
        public TrimDateTime DateModified
        {
            get
            {
                // DateModified is a TrimDateTime documented as an object, not as a string or date
                // scalar.
                _dateModified = this.setPropertyValue<TrimDateTime>(_dateModified, PropertyIds.WorkingCopyDateModified);
                return _dateModified;
            }
            set
            {
                _dateModified = value;
            }
        }
        /// <summary>Gets\Sets the file extension.</summary>
        /// <value>The extension.</value>
        [DataMember(Name="WorkingCopyExtension")]
        [ApiMember(Name="WorkingCopyExtension", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty Extension
        {
            get
            {
                // Extension and FullFileName are separate string properties; setting FullFileName
                // does not change Extension in this class.
                _extension = this.setPropertyValue<TrimStringProperty>(_extension, PropertyIds.WorkingCopyExtension);
                return _extension;
            }
            set
            {
                _extension = value;
            }
        }
        /// <summary>Gets\Sets the full file name.</summary>
        /// <value>The full name of the file.</value>
        [DataMember(Name="WorkingCopyFullFileName")]
        [ApiMember(Name="WorkingCopyFullFileName", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty FullFileName
        {
            get
            {
                _fullFileName = this.setPropertyValue<TrimStringProperty>(_fullFileName, PropertyIds.WorkingCopyFullFileName);
                return _fullFileName;
            }
            set
            {
                _fullFileName = value;
            }
        }
        /// <summary>Gets\Sets the lock expiry date.</summary>
        /// <value>The lock expiry date.</value>
        [DataMember(Name="WorkingCopyLockExpiryDate")]
        [ApiMember(Name="WorkingCopyLockExpiryDate", DataType="object", IsRequired=false)]
        public TrimDateTime LockExpiryDate
        {
            get
            {
                // LockExpiryDate and LockString are the only properties here without a verb in
                // their API metadata, unlike all the GET-marked ones.
                _lockExpiryDate = this.setPropertyValue<TrimDateTime>(_lockExpiryDate, PropertyIds.WorkingCopyLockExpiryDate);
                return _lockExpiryDate;
            }
            set
            {
                _lockExpiryDate = value;
            }
        }
        /// <summary>Gets\Sets the lock string.</summary>
        /// <value>The lock string.</value>
        [DataMember(Name="WorkingCopyLockString")]
        [ApiMember(Name="WorkingCopyLockString", DataType="string", IsRequired=false)]
        public TrimStringProperty LockString
        {
            get
            {
                // The lock string is stored and returned as a TrimStringProperty, with no parsing
                // or validation in this class.
                _lockString = this.setPropertyValue<TrimStringProperty>(_lockString, PropertyIds.WorkingCopyLockString);
                return _lockString;
            }
            set
            {
                _lockString = value;
            }
        }
        /// <summary>Gets\Sets the record.</summary>
        /// <value>The record.</value>
        [DataMember(Name="WorkingCopyRecord")]
        [ApiMember(Name="WorkingCopyRecord", DataType="object", IsRequired=false, Verb="GET")]
        public RecordRef Record
        {
            get
            {
                // Record holds a RecordRef object, while RecordUri below holds a long. Each is
                // read through its own property id, so the class does not check that they agree.
                _record = this.setPropertyValue<RecordRef>(_record, PropertyIds.WorkingCopyRecord);
                return _record;
            }
            set
            {
                _record = value;
            }
        }
        /// <summary>Gets\Sets the record uri.</summary>
        /// <value>The record uri.</value>
        [DataMember(Name="WorkingCopyRecordUri")]
        [ApiMember(Name="WorkingCopyRecordUri", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<long> RecordUri
        {
            get
            {
                // The record uri is a TrimProperty<long>, documented as an integer.
                _recordUri = this.setPropertyValue<TrimProperty<long>>(_recordUri, PropertyIds.WorkingCopyRecordUri);
                return _recordUri;
            }
            set
            {
                _recordUri = value;
            }
        }
        /// <summary>Gets\Sets the revision.</summary>
        /// <value>The revision.</value>
        [DataMember(Name="WorkingCopyRevision")]
        [ApiMember(Name="WorkingCopyRevision", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<int> Revision
        {
            get
            {
                // Revision is an int wrapper while Size below is a long. The widths differ, so a
                // value copied between them needs an explicit conversion.
                _revision = this.setPropertyValue<TrimProperty<int>>(_revision, PropertyIds.WorkingCopyRevision);
                return _revision;
            }
            set
            {
                _revision = value;
            }
        }
        /// <summary>Gets\Sets the size.</summary>
        /// <value>The size.</value>
        [DataMember(Name="WorkingCopySize")]
        [ApiMember(Name="WorkingCopySize", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<long> Size
        {
            get
            {
                // Size is read through WorkingCopySize into its own field, with no link to
                // Revision.
                _size = this.setPropertyValue<TrimProperty<long>>(_size, PropertyIds.WorkingCopySize);
                return _size;
            }
            set
            {
                _size = value;
            }
        }
        /// <summary>Gets\Sets the store.</summary>
        /// <value>The store.</value>
        [DataMember(Name="WorkingCopyStore")]
        [ApiMember(Name="WorkingCopyStore", DataType="object", IsRequired=false, Verb="GET")]
        public ElectronicStoreRef Store
        {
            get
            {
                // Store is an ElectronicStoreRef object and StoreId below is a string. Each keeps
                // its own field and property id.
                _store = this.setPropertyValue<ElectronicStoreRef>(_store, PropertyIds.WorkingCopyStore);
                return _store;
            }
            set
            {
                _store = value;
            }
        }
        /// <summary>Gets\Sets the store id.</summary>
        /// <value>The store id.</value>
        [DataMember(Name="WorkingCopyStoreId")]
        [ApiMember(Name="WorkingCopyStoreId", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty StoreId
        {
            get
            {
                // StoreId is a plain string field with no parsing here, and it is not derived from
                // Store.
                _storeId = this.setPropertyValue<TrimStringProperty>(_storeId, PropertyIds.WorkingCopyStoreId);
                return _storeId;
            }
            set
            {
                _storeId = value;
            }
        }
        /// <summary>Gets\Sets the title.</summary>
        /// <value>The title.</value>
        [DataMember(Name="WorkingCopyTitle")]
        [ApiMember(Name="WorkingCopyTitle", DataType="string", IsRequired=true, Verb="GET")]
        public TrimStringProperty Title
        {
            get
            {
                // Title is required yet marked Verb="GET" in its API metadata, unlike the required
                // fields of the child types.
                _title = this.setPropertyValue<TrimStringProperty>(_title, PropertyIds.WorkingCopyTitle);
                return _title;
            }
            set
            {
                _title = value;
            }
        }
    }
}
