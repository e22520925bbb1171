/*
 * Models a working copy reference for the service API. getTrimType reports the WorkingCopy type to
 * the TrimMainObjectRef base. Each property getter passes its backing field and a PropertyIds key
 * to the base's setPropertyValue, stores the result and returns it, while setters assign the field
 * directly. Every DataMember name carries a WorkingCopy prefix. All ApiMember entries except
 * LockExpiryDate and LockString are documented for GET only.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Xml.Serialization;
    using IXVEVO.GARROLOR.ServiceModel.DataMemberGroups;
    using System.Runtime.Serialization;
    using ServiceStack;
    using System.Linq.Expressions;

    /// <summary>
    /// Only DataMember-marked properties are in the contract, so serializers read through the
    /// getters and trigger setPropertyValue.
    /// </summary>
    [DataContract]
    public class WorkingCopyRef : TrimMainObjectRef
    {

		/// <summary>
		/// Returns the fixed WorkingCopy type to the base class whatever the instance holds.
		/// </summary>
		protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.WorkingCopy;
        }


		/// <summary>
		/// Every backing field in this class starts as null and changes only through its setter or
		/// through a getter storing the setPropertyValue result.
		/// </summary>
		TrimDateTime _dateModified;

		/// <summary>
		/// [JSON name WorkingCopyDateModified] WorkingCopy record DateModified
		/// </summary>
		 [ApiMember(Name="WorkingCopyDateModified", Verb="GET", DataType="object", IsRequired=false)]    
        [DataMember(Name="WorkingCopyDateModified")]
        public TrimDateTime DateModified
        {
		    get { 
		        _dateModified = setPropertyValue(_dateModified,PropertyIds.WorkingCopyDateModified);
		        return _dateModified;
            }
            set
            {
                _dateModified = value;
            }

        }

	
		TrimStringProperty _extension;

		/// <summary>
		/// [JSON name WorkingCopyExtension] WorkingCopy record Extension
		/// </summary>
		 [ApiMember(Name="WorkingCopyExtension", Verb="GET", DataType="string", IsRequired=false)]    
        [DataMember(Name="WorkingCopyExtension")]
        public TrimStringProperty Extension
        {
		    get { 
		        _extension = setPropertyValue(_extension,PropertyIds.WorkingCopyExtension);
		        return _extension;
            }
            set
            {
                _extension = value;
            }

        }

	
		TrimStringProperty _fullFileName;

		/// <summary>
		/// [JSON name WorkingCopyFullFileName] WorkingCopy record FullFileName
		/// </summary>
		 [ApiMember(Name="WorkingCopyFullFileName", Verb="GET", DataType="string", IsRequired=false)]    
        [DataMember(Name="WorkingCopyFullFileName")]
        public TrimStringProperty FullFileName
        {
		    get { 
		        _fullFileName = setPropertyValue(_fullFileName,PropertyIds.WorkingCopyFullFileName);
		        return _fullFileName;
            }
            set
            {
                _fullFileName = value;
            }

        }

	
		/// <summary>
		/// LockExpiryDate and LockString below are the two properties in this class whose ApiMember
		/// has no Verb="GET", so they are documented for writing as well as reading.
		/// </summary>
		TrimDateTime _lockExpiryDate;

		/// <summary>
		/// [JSON name WorkingCopyLockExpiryDate] WorkingCopy record LockExpiryDate
		/// </summary>
		 [ApiMember(Name="WorkingCopyLockExpiryDate", DataType="object", IsRequired=false)]    
        [DataMember(Name="WorkingCopyLockExpiryDate")]
        public TrimDateTime LockExpiryDate
        {
		    get { 
		        _lockExpiryDate = setPropertyValue(_lockExpiryDate,PropertyIds.WorkingCopyLockExpiryDate);
		        return _lockExpiryDate;
            }
            set
            {
                _lockExpiryDate = value;
            }

        }

	
		TrimStringProperty _lockString;

		/// <summary>
		/// [JSON name WorkingCopyLockString] WorkingCopy record LockString
		/// </summary>
		 [ApiMember(Name="WorkingCopyLockString", DataType="string", IsRequired=false)]    
        [DataMember(Name="WorkingCopyLockString")]
        public TrimStringProperty LockString
        {
		    get { 
		        _lockString = setPropertyValue(_lockString,PropertyIds.WorkingCopyLockString);
		        return _lockString;
            }
            set
            {
                _lockString = value;
            }

        }

	
		/// <summary>
		/// A long wrapper documented with DataType="integer", as is Size further down.
		/// </summary>
		TrimProperty<long> _recordUri;

		/// <summary>
		/// [JSON name WorkingCopyRecordUri] WorkingCopy record RecordUri
		/// </summary>
		 [ApiMember(Name="WorkingCopyRecordUri", Verb="GET", DataType="integer", IsRequired=false)]    
        [DataMember(Name="WorkingCopyRecordUri")]
        public TrimProperty<long> RecordUri
        {
		    get { 
		        _recordUri = setPropertyValue(_recordUri,PropertyIds.WorkingCopyRecordUri);
		        return _recordUri;
            }
            set
            {
                _recordUri = value;
            }

        }

	
		/// <summary>
		/// The revision number is an int wrapper, narrower than the long used for RecordUri and
		/// Size.
		/// </summary>
		TrimProperty<int> _revision;

		/// <summary>
		/// [JSON name WorkingCopyRevision] WorkingCopy record Revision
		/// </summary>
		 [ApiMember(Name="WorkingCopyRevision", Verb="GET", DataType="integer", IsRequired=false)]    
        [DataMember(Name="WorkingCopyRevision")]
        public TrimProperty<int> Revision
        {
		    get { 
		        _revision = setPropertyValue(_revision,PropertyIds.WorkingCopyRevision);
		        return _revision;
            }
            set
            {
                _revision = value;
            }

        }

	
		TrimProperty<long> _size;

		/// <summary>
		/// [JSON name WorkingCopySize] WorkingCopy record Size
		/// </summary>
		 [ApiMember(Name="WorkingCopySize", Verb="GET", DataType="integer", IsRequired=false)]    
        [DataMember(Name="WorkingCopySize")]
        public TrimProperty<long> Size
        {
		    get { 
		        _size = setPropertyValue(_size,PropertyIds.WorkingCopySize);
		        return _size;
            }
            set
            {
                _size = value;
            }

        }

	
		TrimStringProperty _storeId;

		/// <summary>
		/// [JSON name WorkingCopyStoreId] WorkingCopy record StoreId
		/// </summary>
		 [ApiMember(Name="WorkingCopyStoreId", Verb="GET", DataType="string", IsRequired=false)]    
        [DataMember(Name="WorkingCopyStoreId")]
        public TrimStringProperty StoreId
        {
		    get { 
		        _storeId = setPropertyValue(_storeId,PropertyIds.WorkingCopyStoreId);
		        return _storeId;
            }
            set
            {
                _storeId = value;
            }

        }

	
		/// <summary>
		/// Title's ApiMember is both GET-only and IsRequired=true. Neither flag is enforced by the
		/// accessors, and the setter stores any value, null included.
		/// </summary>
		TrimStringProperty _title;

		/// <summary>
		/// [JSON name WorkingCopyTitle] WorkingCopy record Title
		/// </summary>
		 [ApiMember(Name="WorkingCopyTitle", Verb="GET", DataType="string", IsRequired=true)]    
        [DataMember(Name="WorkingCopyTitle")]
        public TrimStringProperty Title
        {
		    get { 
		        _title = setPropertyValue(_title,PropertyIds.WorkingCopyTitle);
		        return _title;
            }
            set
            {
                _title = value;
            }

        }


	}
}
