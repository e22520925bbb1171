using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// This client side TRIM object represents the record sap component entity. 
	/// </summary>
	[ DataContract ]
	public class RecordSapComponentRef : TrimChildObject
	{
		/// <summary>
		/// Gets the TRIM base object type.
		/// </summary>
		/// <returns>TRIM object type(s).</returns>
		protected override BaseObjectTypes getTrimType () 
		{
			// The base class uses this type to pick the property set that the PropertyIds below
			// belong to.
			return BaseObjectTypes.RecordSapComponent;
		}

		TrimStringProperty _applicationVersion;

		/// <summary>
		///		Gets or sets the Application version.
		/// </summary>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordSapComponentApplicationVersion", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordSapComponentApplicationVersion" ) ]
		public TrimStringProperty ApplicationVersion {
			get { _applicationVersion = setPropertyValue < TrimStringProperty > ( _applicationVersion, PropertyIds.RecordSapComponentApplicationVersion); return _applicationVersion; }
			set { _applicationVersion = value; }
		}

		TrimDateTime _archiveDate;

		/// <summary>
		///		Gets or sets the date the object was archived.
		/// </summary>
		/// <remarks>The initial default value of this property is null.</remarks>
		[ApiMember ( Name = "RecordSapComponentArchiveDate", DataType = "object", IsRequired = false ) ]
		[ DataMember ( Name = "RecordSapComponentArchiveDate" ) ]
		public TrimDateTime ArchiveDate {
			// ArchiveDate defaults to null and not to an empty TrimDateTime, so callers need to
			// check for null before they use it.
			get { _archiveDate = setPropertyValue < TrimDateTime > ( _archiveDate, PropertyIds.RecordSapComponentArchiveDate); return _archiveDate; }
			set { _archiveDate = value; }
		}

		TrimStringProperty _archiveLinkVersion;

		/// <summary>
		///		Gets or sets the Archivelink version.
		/// </summary>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordSapComponentArchiveLinkVersion", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordSapComponentArchiveLinkVersion" ) ]
		public TrimStringProperty ArchiveLinkVersion {
			get { _archiveLinkVersion = setPropertyValue < TrimStringProperty > ( _archiveLinkVersion, PropertyIds.RecordSapComponentArchiveLinkVersion); return _archiveLinkVersion; }
			set { _archiveLinkVersion = value; }
		}

		TrimProperty<long> _bytes;

		/// <summary>
		///		Gets the total number of bytes for this component.
		/// </summary>
		[ApiMember ( Name = "RecordSapComponentBytes", Verb = "GET", DataType = "integer", IsRequired = false ) ]
		[ DataMember ( Name = "RecordSapComponentBytes" ) ]
		public TrimProperty<long> Bytes {
			// This is a long for the same reason as other byte counts: component sizes can go past
			// the int range.
			get { _bytes = setPropertyValue < TrimProperty<long> > ( _bytes, PropertyIds.RecordSapComponentBytes); return _bytes; }
			set { _bytes = value; }
		}

		TrimStringProperty _characterSet;

		/// <summary>
		///		Gets or sets the Character set.
		/// </summary>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordSapComponentCharacterSet", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordSapComponentCharacterSet" ) ]
		public TrimStringProperty CharacterSet {
			get { _characterSet = setPropertyValue < TrimStringProperty > ( _characterSet, PropertyIds.RecordSapComponentCharacterSet); return _characterSet; }
			set { _characterSet = value; }
		}

		TrimStringProperty _componentId;

		/// <summary>
		///		Gets or sets the Component Id which is used for sub-items/renditions.
		/// </summary>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordSapComponentComponentId", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordSapComponentComponentId" ) ]
		public TrimStringProperty ComponentId {
			// Component Id tells apart the sub-items or renditions stored under one archived
			// object.
			get { _componentId = setPropertyValue < TrimStringProperty > ( _componentId, PropertyIds.RecordSapComponentComponentId); return _componentId; }
			set { _componentId = value; }
		}

		TrimStringProperty _contentType;

		/// <summary>
		///		Gets or sets the Content type of the object.
		/// </summary>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordSapComponentContentType", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordSapComponentContentType" ) ]
		public TrimStringProperty ContentType {
			get { _contentType = setPropertyValue < TrimStringProperty > ( _contentType, PropertyIds.RecordSapComponentContentType); return _contentType; }
			set { _contentType = value; }
		}

		TrimDateTime _dateModified;

		/// <summary>
		///		Gets or sets the date that this component was last modified (ie blob date).
		/// </summary>
		/// <remarks>The initial default value of this property is null.</remarks>
		[ApiMember ( Name = "RecordSapComponentDateModified", DataType = "object", IsRequired = false ) ]
		[ DataMember ( Name = "RecordSapComponentDateModified" ) ]
		public TrimDateTime DateModified {
			// DateModified is the blob date of the stored component and is separate from
			// ArchiveDate.
			get { _dateModified = setPropertyValue < TrimDateTime > ( _dateModified, PropertyIds.RecordSapComponentDateModified); return _dateModified; }
			set { _dateModified = value; }
		}

		TrimStringProperty _extension;

		/// <summary>
		///		Gets the File extension of the component.
		/// </summary>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordSapComponentExtension", Verb = "GET", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordSapComponentExtension" ) ]
		public TrimStringProperty Extension {
			get { _extension = setPropertyValue < TrimStringProperty > ( _extension, PropertyIds.RecordSapComponentExtension); return _extension; }
			set { _extension = value; }
		}

		TrimStringProperty _fileName;

		/// <summary>
		///		Gets or sets the File Name of the item.
		/// </summary>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordSapComponentFileName", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordSapComponentFileName" ) ]
		public TrimStringProperty FileName {
			get { _fileName = setPropertyValue < TrimStringProperty > ( _fileName, PropertyIds.RecordSapComponentFileName); return _fileName; }
			set { _fileName = value; }
		}

		TrimStringProperty _storeId;

		/// <summary>
		///		Gets the ObjectStore identifier.
		/// </summary>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordSapComponentStoreId", Verb = "GET", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordSapComponentStoreId" ) ]
		public TrimStringProperty StoreId {
			// Store Id is GET-only; it comes from the object store and is not supplied by the
			// client.
			get { _storeId = setPropertyValue < TrimStringProperty > ( _storeId, PropertyIds.RecordSapComponentStoreId); return _storeId; }
			set { _storeId = value; }
		}
	}
}
